using UnityEngine;

public class menuCtrl : MonoBehaviour {

	public string startThatGame;
	public int brainSetting;
	// Use this for initialization
	void Start () {
		brainSetting = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void startGame(){
		//Makes sure the brain hasn't been done yet
		PlayerPrefs.SetInt("startBrain", brainSetting);
		// The opening cutscene plays first, and then the reader loads brainChoice.
		PlayerPrefs.SetString("dialogueChoice", "cutsceneStart");
		PlayerPrefs.SetString("levelToLoad","brainChoice");
		Application.LoadLevel(startThatGame);
	}

}
