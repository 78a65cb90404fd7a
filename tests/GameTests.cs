using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Each test plays the game through the play host's scenes, from "menu", as a player clicks it.
public class GameTests {

	static string TextOf(string name){ return GameObject.Find(name).GetComponent<Text>().text; }

	[Fact]
	public void StartOpensTheDialogueAtItsFirstLine(){
		Host.Play();
		Assert.True(Host.Click("start"));
		Assert.Equal("dialogue", Engine.scene);
		Assert.Equal("Morning. Something is about to happen to us.", TextOf("dialogueText"));
	}
}
