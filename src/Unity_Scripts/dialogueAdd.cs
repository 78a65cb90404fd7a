using UnityEngine;
using UnityEngine.UI;

public class dialogueAdd : MonoBehaviour {

	private Text text;
	public string dialogueHere;

	// Use this for initialization
	void Start () {
		text = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
		// Copied every frame, so setting dialogueHere is enough to update the display.
		text.text = dialogueHere;
	}
}
