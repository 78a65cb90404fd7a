using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Plays a dialogue file one line per lineSwitch call, setting the name, the text and the speaker's
/// pose.
/// </summary>
public class dialogueReader : MonoBehaviour {

	public string DFile;
	public string SceneLoader;
	private string Outputted;
	private dialogueAdd DADD;
	private nameAdd NADD;
	public poseAdd addPose;
	public GameObject[] PADD;
	private int lineNumber;
	public string nameYeah;
	public string contentYeah;
	public int poseYeah;
	public string therest;
	public List<string> charNames = new List<string>();
	private int charNum;
	public TextAsset txtloader;

	private string[] lines;

	// Use this for initialization
	void Start () {
		//Add the dialogue field to this script
		DADD = FindObjectOfType<dialogueAdd>();
		NADD = FindObjectOfType<nameAdd>();

		// lineSwitch expects two characters tagged "character", matched to speakers by GameObject
		// name.
		PADD = GameObject.FindGameObjectsWithTag("character");

		charNum = PADD.Length;

		for(int i = 0; i < charNum; i++){
			charNames.Add(PADD[i].name);
		}

		DFile = PlayerPrefs.GetString("dialogueChoice");

		Outputted = "dialogue/" + DFile;

		// dialogueChoice is e.g. "dialogueJA" or "cutsceneStart", loaded from a Resources
		// "dialogue" folder.
		txtloader = (TextAsset)Resources.Load(Outputted, typeof(TextAsset));

		char[] delim = new[] {'\r', '\n'};
		// Splitting on both \r and \n with RemoveEmptyEntries copes with either line ending and
		// skips blank lines.
		lines = txtloader.text.Split(delim, StringSplitOptions.RemoveEmptyEntries);

		//Start the dialogue/pose cycle
		lineSwitch();

	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Each line is name:content:pose:rest. The text cannot contain ':', and pose must be an
	/// integer index into the speaker's sprites.
	/// </summary>
	public void lineSwitch(){
		if(lineNumber < lines.Length){
			string line = lines[lineNumber];
			string[] result = line.Split(new[] {':'});
			nameYeah = result[0];
			contentYeah = result[1];

			poseYeah = Convert.ToInt32(result[2]);
			therest = result[3];

			//send the dialogue to the script
			DADD.dialogueHere = contentYeah;
			NADD.nameHere = nameYeah;
			// The speaker gets the pose and the talking colour, and the other character is dimmed.
			// Any other name changes only the text.
			if(nameYeah == charNames[1]){
				//run the character pose script but on the other character so their sprite colour changes
				GameObject tempPose = PADD[1];
				GameObject tempColor = PADD[0];

				//Calling the color and setting it
				tempColor.GetComponent<poseAdd>().changeColor();
				tempPose.GetComponent<poseAdd>().poseHere = poseYeah;
				tempPose.GetComponent<poseAdd>().changeSprite();
						
			}
			else if(nameYeah == charNames[0]){
				//run the character pose script but on the other character so their sprite colour changes
				GameObject tempPose = PADD[0];
				GameObject tempColor = PADD[1];

				//Calling the color and setting it
				tempColor.GetComponent<poseAdd>().changeColor();
				tempPose.GetComponent<poseAdd>().poseHere = poseYeah;
				tempPose.GetComponent<poseAdd>().changeSprite();

			}

			lineNumber ++;
		}
		else if(lineNumber == lines.Length){
			// levelToLoad was set by whichever scene chose this dialogue.
			SceneLoader = PlayerPrefs.GetString("levelToLoad");
			Application.LoadLevel(SceneLoader);
		}
	}
}
