/*
 * Keeps the music object alive across scene loads until stopPlaying destroys it.
 */
using UnityEngine;

public class musicManager : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		DontDestroyOnLoad(transform.gameObject);
	}
	
	void Start () {		
	}
	
	void Update () {

	}

	public void stopPlaying(){
		Destroy(this.gameObject);
	}

	
}
