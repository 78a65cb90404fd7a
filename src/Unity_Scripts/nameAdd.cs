using UnityEngine;
using UnityEngine.UI;

public class nameAdd : MonoBehaviour {

	private Text text;
	public string nameHere;

	// Use this for initialization
	void Start () {
		text = GetComponent<Text>();
	}

	// Update is called once per frame
	void Update () {
		// Copied every frame, so setting nameHere is enough to update the display.
		text.text = nameHere;
	}
}
