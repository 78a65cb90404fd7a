/*
 * Lets a UI event destroy the persistent music object found at start.
 */
using UnityEngine;

public class endMusic : MonoBehaviour {

	public musicManager mManager;

	// Use this for initialization
	void Start () {
	mManager = FindObjectOfType<musicManager>();
	}
	
	public void quitMusic(){
		mManager.stopPlaying();	
	}
	
}
