/*
 * Turns the two chosen emotions into a pair code and an ending number. brainChoice.emoCycle picks
 * one method by the first emotion, and the second comes from secondBrain. The chosen case writes
 * the code to brainChoice.Letter01, saves an ending from 1 to 3 under "endChoice" and sets
 * "levelToLoad" to "andSo". The five tables agree with each other, so the order of the two picks
 * never changes the code or the ending.
 */
using UnityEngine;

public class dialogueManager : MonoBehaviour {

	/// <summary>
	/// Set by brainChoice.emotion before emoCycle runs. Values are 0 anger, 1 sadness, 2 joy, 3
	/// revulsion and 4 fear, as in the case comments.
	/// </summary>
	public int secondBrain;
	public brainChoice brainChoice;
	// Use this for initialization
	void Start () {
		// brainChoice.choose runs right after emoCycle and saves "dialogue" + Letter01, so this
		// table's sadness case yields "dialogueAS".
		brainChoice = FindObjectOfType<brainChoice>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// First half is anger. For example, AngerChosen with sadness and SadnessChosen with anger both
	/// give "AS" and ending 2.
	/// </summary>
	public void AngerChosen(){
		bool targetReached = true;
		
		while(targetReached == true){
			switch (secondBrain){
			// Same emotion twice: nothing is written, so Letter01, "endChoice" and "levelToLoad"
			// keep their earlier values.
			case 0 : //Anger selected
				targetReached = false;
				break;
			
			case 1 : //Sadness selected
				brainChoice.Letter01 = "AS";
         		// andSo.Start reads endChoice. Across all tables, ending 1 covers AD, AF and JD;
         		// ending 2 covers AS, JA and FS; ending 3 covers DS, JS, JF and FD.
         		PlayerPrefs.SetInt("endChoice", 2);
				// dialogueReader loads this scene once the chosen dialogue has no lines left.
				PlayerPrefs.SetString("levelToLoad", "andSo");
				targetReached = false;
				break;
				
			case 2 : //Joy selected
				brainChoice.Letter01 = "JA";
				PlayerPrefs.SetInt("endChoice", 2);
				PlayerPrefs.SetString("levelToLoad", "andSo");
				targetReached = false;
				break;
				
			case 3 : //Revulsion selected
				brainChoice.Letter01 = "AD";
				PlayerPrefs.SetInt("endChoice", 1);
				PlayerPrefs.SetString("levelToLoad", "andSo");
				targetReached = false;
				break;
				
			case 4 : //Fear selected
				brainChoice.Letter01 = "AF";
				PlayerPrefs.SetInt("endChoice", 1);
				PlayerPrefs.SetString("levelToLoad", "andSo");
				targetReached = false;
				break;
			}
			
		}	
	}

	/// <summary>
	/// First half is revulsion, and its rows match the AD, DS, JD and FD rows in the other tables.
	/// </summary>
	public void DisgustChosen(){
		bool targetReached = true;
		
		while(targetReached == true){
			switch (secondBrain){
			case 0 : //Anger selected
				brainChoice.Letter01 = "AD";
				PlayerPrefs.SetInt("endChoice", 1);
				PlayerPrefs.SetString("levelToLoad", "andSo");
				targetReached = false;
				break;
			
			case 1 : //Sadness selected
				brainChoice.Letter01 = "DS";
				PlayerPrefs.SetInt("endChoice", 3);
				PlayerPrefs.SetString("levelToLoad", "andSo");
				targetReached = false;
				break;
				
			case 2 : //Joy selected
				brainChoice.Letter01 = "JD";
				PlayerPrefs.SetInt("endChoice", 1);
				PlayerPrefs.SetString("levelToLoad", "andSo");
				targetReached = false;
				break;
				
			case 3 : //Revulsion selected
				targetReached = false;
				break;
				
			case 4 : //Fear selected
				brainChoice.Letter01 = "FD";
				PlayerPrefs.SetInt("endChoice", 3);
				PlayerPrefs.SetString("levelToLoad", "andSo");
				targetReached = false;
				break;
			}
			
		}	
	}

	/// <summary>
	/// First half is joy, with the same order-independent codes and endings.
	/// </summary>
	public void JoyChosen(){
		bool targetReached = true;
		
		while(targetReached == true){
			switch (secondBrain){
			case 0 : //Anger selected
				brainChoice.Letter01 = "JA";
				PlayerPrefs.SetInt("endChoice", 2);
				PlayerPrefs.SetString("levelToLoad", "andSo");
				targetReached = false;
				break;
			
			case 1 : //Sadness selected
				brainChoice.Letter01 = "JS";
				PlayerPrefs.SetInt("endChoice", 3);
				PlayerPrefs.SetString("levelToLoad", "andSo");
				targetReached = false;
				break;
				
			case 2 : //Joy selected
				targetReached = false;
				break;
				
			case 3 : //Revulsion selected
				brainChoice.Letter01 = "JD";
				PlayerPrefs.SetInt("endChoice", 1);
				PlayerPrefs.SetString("levelToLoad", "andSo");
				targetReached = false;
				break;

			case 4 : //Fear selected
				brainChoice.Letter01 = "JF";
				PlayerPrefs.SetInt("endChoice", 3);
				PlayerPrefs.SetString("levelToLoad", "andSo");
				targetReached = false;
				break;
			}
			
		}	
	}

	/// <summary>
	/// First half is sadness. Its cases repeat the AS, JS, DS and FS pairs.
	/// </summary>
	public void SadnessChosen(){
		bool targetReached = true;
		
		while(targetReached == true){
			switch (secondBrain){
			case 0 : //Anger selected
				brainChoice.Letter01 = "AS";
				PlayerPrefs.SetInt("endChoice", 2);
				PlayerPrefs.SetString("levelToLoad", "andSo");
				targetReached = false;
				break;
			
			case 1 : //Sadness selected
				targetReached = false;
				break;
				
			case 2 : //Joy selected
				brainChoice.Letter01 = "JS";
				PlayerPrefs.SetInt("endChoice", 3);
				PlayerPrefs.SetString("levelToLoad", "andSo");
				targetReached = false;
				break;
				
			case 3 : //Revulsion selected
				brainChoice.Letter01 = "DS";
				PlayerPrefs.SetInt("endChoice", 3);
				PlayerPrefs.SetString("levelToLoad", "andSo");
				targetReached = false;
				break;
				
			case 4 : //Fear selected
				brainChoice.Letter01 = "FS";
				PlayerPrefs.SetInt("endChoice", 2);
				PlayerPrefs.SetString("levelToLoad", "andSo");
				targetReached = false;
				break;
			}
			
		}	
	}

	/// <summary>
	/// First half is fear. Its cases repeat the AF, FS, JF and FD pairs.
	/// </summary>
	public void FearChosen(){
		bool targetReached = true;
		
		while(targetReached == true){
			switch (secondBrain){
			case 0 : //Anger selected
				brainChoice.Letter01 = "AF";
				PlayerPrefs.SetInt("endChoice", 1);
				PlayerPrefs.SetString("levelToLoad", "andSo");
				targetReached = false;
				break;
			
			case 1 : //Sadness selected
				brainChoice.Letter01 = "FS";
				PlayerPrefs.SetInt("endChoice", 2);
				PlayerPrefs.SetString("levelToLoad", "andSo");
				targetReached = false;
				break;
				
			case 2 : //Joy selected
				brainChoice.Letter01 = "JF";
				PlayerPrefs.SetInt("endChoice", 3);
				PlayerPrefs.SetString("levelToLoad", "andSo");
				targetReached = false;
				break;
				
			case 3 : //Revulsion selected
				brainChoice.Letter01 = "FD";
				PlayerPrefs.SetInt("endChoice", 3);
				PlayerPrefs.SetString("levelToLoad", "andSo");
				targetReached = false;
				break;
			
			case 4 : //Fear selected
				targetReached = false;
				break;
			}
			
		}	
	}
}
