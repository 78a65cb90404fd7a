/*
 * Reads the ending number saved under "endChoice" and stops the music object that persists across
 * scenes. When sceneLoad runs, it maps ending 1, 2 or 3 to a dialogue name and a scene from
 * loadedLevels, and saves "theEnd" as the level for the dialogue reader to load afterwards.
 */
using UnityEngine;

public class andSo : MonoBehaviour {

	public int sceneChoice;
	public string[] loadedLevels;
	public musicManager MManager;

	// Use this for initialization
	void Start () {
		sceneChoice = PlayerPrefs.GetInt("endChoice");
		MManager = FindObjectOfType<musicManager>();
		// Destroys the persistent music object, so one is expected to exist when this scene
		// starts.
		MManager.stopPlaying();
	}

	public void sceneLoad(){
		bool targetReached = true;
		while(targetReached == true){
			switch (sceneChoice){
			// Ending 0 writes nothing and loads no scene.
			case 0 :
				targetReached = false;
			break;
		
			case 1 :
				PlayerPrefs.SetString("dialogueChoice", "end1");
				PlayerPrefs.SetString("levelToLoad", "theEnd");
				// Ending N loads loadedLevels[N-1], so ending 3 needs at least three entries.
				Application.LoadLevel(loadedLevels[0]);
				targetReached = false;
			break;
			
			case 2 :
				PlayerPrefs.SetString("dialogueChoice", "end2");
				PlayerPrefs.SetString("levelToLoad", "theEnd");
				Application.LoadLevel(loadedLevels[1]);
				targetReached = false;
			break;
			
			case 3 :
				PlayerPrefs.SetString("dialogueChoice", "end3");
				PlayerPrefs.SetString("levelToLoad", "theEnd");
				Application.LoadLevel(loadedLevels[2]);
				targetReached = false;
			break;

			}
		}

	}
}
