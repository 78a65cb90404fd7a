/*
 * Shows a character's pose sprite, highlighted while speaking and dimmed otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class poseAdd : MonoBehaviour {

	private Image myImage;
	public int poseHere;
	public Sprite[] mySprite;
	public Color notTalking;
	public Color talking;
	// Use this for initialization
	void Start () {
		myImage = gameObject.GetComponent<Image>();
		// Sprites come from the Resources folder "sprites/" plus this object's name, and poseHere
		// indexes them.
		mySprite = Resources.LoadAll<Sprite>("sprites/" + name);
	
	}

	public void changeSprite(){
		myImage.color = talking;
		myImage.sprite = mySprite[poseHere];
	}
	public void changeColor(){
		myImage.color = notTalking;
	}
}
