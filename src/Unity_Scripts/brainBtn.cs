/*
 * One emotion button on the brain screen. When pressed, it hands its theInt and theString to
 * brainChoice, then asks brainChoice to remove that emotion if myInt already fills a brain half,
 * or to add it otherwise.
 */
using UnityEngine;

public class brainBtn : MonoBehaviour {

	public int theInt;
	public string theString;
	public brainChoice BrainChoice;
	public int myInt;

	// Use this for initialization
	void Start () {
		BrainChoice = FindObjectOfType<brainChoice>();
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void btnPress(){
		// brainChoice starts both halves at 10, so no button matches until an emotion has been
		// picked.
		if(BrainChoice.Brain01chosen == myInt){
			Debug.Log("subtract first" + BrainChoice.Brain01chosen);
			BrainChoice.setIntYes = theInt;
			BrainChoice.setStringYes = theString;
			BrainChoice.subtract();
		}
		else if(BrainChoice.Brain02chosen == myInt){
			Debug.Log("subtract second" + BrainChoice.Brain02chosen);
			BrainChoice.setIntYes = theInt;
			BrainChoice.setStringYes = theString;
			BrainChoice.subtract();
		}
		else{
			BrainChoice.setIntYes = theInt;
			BrainChoice.setStringYes = theString;
			BrainChoice.emotion();
			Debug.Log("well, that just happened");
		}
	}

}
