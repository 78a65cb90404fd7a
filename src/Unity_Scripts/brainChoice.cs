using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Two-half brain picker. The first half sets the emotion and its one-letter dialogue; the second
/// half makes dialogueManager pick a two-letter pair and an ending.
/// </summary>
public class brainChoice : MonoBehaviour {

	public Image BHalf1; //Color of the 1st half of the brain
	public Image BHalf2; //Color of the 2nd half of the brain
	public Color[] emoColor; //The selection of colors for the emotions
	private bool chosen;
	public string Letter01;
	public string SceneLoader;
	public string Outputted;
	public dialogueManager dialogueManager;
	public int emoChoice01;
	public int justChosen;
	private int brainSetting;
	public Button[] buttons;
	public int setIntYes;
	public string setStringYes;
	private int cycleEmo;
	public Button testBTN;
	public Sprite[] notActive;
	public Sprite[] Active;
	public int Brain01chosen;
	public int Brain02chosen;
	public int Brain03chosen;
	public int brainNum;


	// Use this for initialization
	void Start () {
		// The scene needs objects named exactly Brainhalf01, Brainhalf02 and choose.
		BHalf1 = GameObject.Find("Brainhalf01").GetComponent<Image>();
		BHalf2 = GameObject.Find("Brainhalf02").GetComponent<Image>();
		testBTN = GameObject.Find("choose").GetComponent<Button>();
		dialogueManager = FindObjectOfType<dialogueManager>();

		// 10 means "no half chosen", so no brainBtn press is taken as a removal yet.
		Brain01chosen = 10;
		Brain02chosen = 10;

		//turn off the stuff
		BHalf1.enabled = false;
		BHalf2.enabled = false;

		//turn off the chose button, this gets set functionally later in the script
		testBTN.interactable = false;

		//Get values from the playerprefs
		justChosen = PlayerPrefs.GetInt("brainChoice");
		// menuCtrl resets startBrain to 0 and this method sets it to 1, so coming back here
		// restores the first half from emotionalDis.
		brainSetting = PlayerPrefs.GetInt("startBrain");
		cycleEmo = PlayerPrefs.GetInt("emotionalDis");

		//check whether this is a first go through
		if(brainSetting == 0 ){
			//just live
		}

		//if there is already a brain setting, set a value
		else{
			// startCycle runs first because it sets setIntYes from cycleEmo, and emotion reads
			// setIntYes.
			startCycle ();
			emotion();
		}

		//set it so that this has happened at least once
		PlayerPrefs.SetInt("startBrain", 1);
	}
	
	// Update is called once per frame
	void Update () {

	}

	//changing the color and the int values, I know there's repetition
	public void emotion(){
		// chosen only turns true in choose(), and only turns false when subtract removes the first
		// half.
		if(chosen == false){ //meaning if the First Half of the brain hasn't been chosen yet

			// setIntYes must be 0-4, a valid index into emoColor, buttons, notActive and Active.
			BHalf1.color = emoColor[setIntYes];
			BHalf1.enabled = true;
			emoChoice01 = setIntYes;
			justChosen = setIntYes; //but they have know
			Brain01chosen = setIntYes;
			cycleEmo = setIntYes;
			// startCycle sets Letter01 before choose() builds the dialogue name from it.
			startCycle();
			// Saved so that a later reload of this scene (read back as cycleEmo in Start) can
			// restore the first half.
			PlayerPrefs.SetInt("emotionalDis", setIntYes); //Sending it the PlayerPrefs

			testBTN.interactable = true; //turn on the choose button

			brainNum = 1;

			choose(); //Setting the dialogues for the first events
		}

		//when the second half is chosen, stop this way
		else if(chosen == true && brainNum == 1){

			BHalf2.color = emoColor[setIntYes];
			BHalf2.enabled = true;
			Brain02chosen = setIntYes;
			Brain03chosen = setIntYes;
	
			buttons[setIntYes].image.sprite = notActive[setIntYes];

			//send the 2nd brain over
			dialogueManager.secondBrain = setIntYes;
			brainNum = 2;
			// emoCycle replaces Letter01 with the pair. First Joy (2) and second Anger (0) give
			// "JA", so choose() stores "dialogueJA".
			emoCycle();
			choose();
		}

		else if(chosen == true && brainNum == 2){

			BHalf2.color = emoColor[setIntYes];

			Brain02chosen = setIntYes;
			buttons[setIntYes].image.sprite = notActive[setIntYes];

			//turn this one back on
			buttons[Brain03chosen].image.sprite = Active[Brain03chosen];
			Brain03chosen = setIntYes;

			dialogueManager.secondBrain = setIntYes;

			emoCycle();
			choose();

		}

	}

	/// <summary>
	/// Removes the latest half only. While the second half is set, pressing the first half's button
	/// just logs.
	/// </summary>
	public void subtract(){//for getting rid of emotional stuff
		if(brainNum == 2 && setIntYes == Brain01chosen){
			Debug.Log("I wanna dance");
		}
		else if(Brain01chosen < 10 && brainNum == 1){
			chosen = false;

			BHalf1.enabled = false;

			buttons[Brain01chosen].image.sprite = Active[Brain01chosen];

			testBTN.interactable = false;

			//set the other ints to stop choosing
			Brain01chosen = 13;
			brainNum = 0;
			Debug.Log("I Sharted");
		}

		else if(Brain02chosen < 10 && brainNum == 2){
			
			buttons[Brain02chosen].image.sprite = Active[Brain02chosen];
			testBTN.interactable = true;
			emoChoice01 = Brain01chosen;
			BHalf2.enabled = false;

			//set the other ints to stop choosing
			Brain02chosen = 13;
			brainNum = 1;
			// Reapplying the first half resets Letter01 to one letter and levelToLoad to this
			// scene, and choose() then rewrites dialogueChoice to match.
			startCycle();
			choose();

			Debug.Log ("I Sharted again");

		}
	}

	public void test(){
		Application.LoadLevel(SceneLoader);
	}

	/// <summary>
	/// The stored name is loaded by dialogueReader as "dialogue/"+name, e.g. "dialogue/dialogueA".
	/// </summary>
	public void choose(){
		chosen = true;
		Outputted = "dialogue" + Letter01;
		PlayerPrefs.SetString("dialogueChoice", Outputted);
		PlayerPrefs.SetInt("brainChoice", justChosen);

	}

	//cycle for the emotion after the First has been chosen
	public void emoCycle(){
		bool targetReached = true;
		while(targetReached == true){
			switch (emoChoice01){
			case 0 : //Anger selected
				dialogueManager.AngerChosen();
				targetReached = false;
			break;
		
			case 1 : //Sadness selected
				dialogueManager.SadnessChosen();
				targetReached = false;
			break;
			
			case 2 : //Joy selected
				dialogueManager.JoyChosen();
				targetReached = false;
			break;
			
			case 3 : //Revulsion selected
				dialogueManager.DisgustChosen();
				targetReached = false;
			break;
			
			case 4 : //Fear selected
				dialogueManager.FearChosen();
				targetReached = false;
			break;
			}

		}
	}

	/// <summary>
	/// Applies cycleEmo (0 Anger, 1 Sadness, 2 Joy, 3 Revulsion, 4 Fear) as the first half: its
	/// letter, its greyed button and a return to this scene.
	/// </summary>
	public void startCycle(){
		bool targetReached = true;
		while(targetReached == true){
			switch (cycleEmo){
			case 0 : //Anger selected
				buttons[0].image.sprite = Active[0];
				
				setIntYes = 0; //need setIntYes for turning off the brain half
				Letter01 = "A";
				targetReached = false;
				Brain01chosen = 0;
				brainNum = 1;
				
				//set the new image
				buttons[0].image.sprite = notActive[0];
				// After the one-emotion dialogue the reader comes back here. dialogueManager
				// replaces this with andSo once a pair is chosen.
				PlayerPrefs.SetString("levelToLoad", "brainChoice");
				break;
			case 1 : //Sadness selected
				buttons[1].image.sprite = Active[1];
				setIntYes = 1;
				Letter01 = "S";
				targetReached = false;
				Brain01chosen = 1;
				brainNum = 1;
				
				//set the new image
				buttons[1].image.sprite = notActive[1];
				PlayerPrefs.SetString("levelToLoad", "brainChoice");
				break;
				
			case 2 : //Joy selected
				buttons[2].image.sprite = Active[2];
				setIntYes = 2;
				Letter01 = "J";
				targetReached = false;
				Brain01chosen = 2;
				brainNum = 1;
				
				//set the new image
				buttons[2].image.sprite = notActive[2];
				PlayerPrefs.SetString("levelToLoad", "brainChoice");
				break;
				
			case 3 : //Revulsion selected
				buttons[3].image.sprite = Active[3];
				 setIntYes = 3;
				Letter01 = "D";
				targetReached = false;
				Brain01chosen = 3;
				brainNum = 1;
				
				//set the new image
				buttons[3].image.sprite = notActive[3];
				PlayerPrefs.SetString("levelToLoad", "brainChoice");
				break;
				
			case 4 : //Fear selected
				buttons[4].image.sprite = Active[4];
				setIntYes = 4;
				Letter01 = "F";
				targetReached = false;
				Brain01chosen = 4;
				brainNum = 1;
				
				//set the new image
				buttons[4].image.sprite = notActive[4];
				PlayerPrefs.SetString("levelToLoad", "brainChoice");
				break;
			}
			
		}	
	}
}
