/*
 * xUnit tests that play the game as a player would, through Host.Play and Host.Click, and check
 * the scene, texts, colours, sprite names and PlayerPrefs after the clicks. Host.Play clears
 * Engine's objects and PlayerPrefs, so each test, and each ToBrain call within one, starts from a
 * fresh menu. The helpers look objects up by name in the live scene, so they only work while the
 * scene that holds that object is loaded. Expected dialogue texts come from the files under
 * Resources.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Each test plays the game through the play host's scenes, from "menu", as a player clicks it.
public class GameTests {

	// Clicks next until the dialogue has ended.
	static void PlayDialogue(){
		// This ends only once a click's frame has applied the load that the dialogue asks for at
		// its last line.
		while(Engine.scene == "dialogue"){
			Host.Click("next");
		}
	}

	/// <summary>
	/// Starts a fresh game, plays the opening dialogue through to brainChoice, then presses each
	/// button in order; a press that fails reports the button's name.
	/// </summary>
	static void ToBrain(params string[] buttons){
		Host.Play();
		Host.Click("start");
		PlayDialogue();
		foreach(string button in buttons){
			Assert.True(Host.Click(button), button);
		}
	}

	static Image ImageOf(string name){ return GameObject.Find(name).GetComponent<Image>(); }
	static string SpriteOf(string name){ return ImageOf(name).sprite.name; }
	static string TextOf(string name){ return GameObject.Find(name).GetComponent<Text>().text; }
	/// <summary>
	/// The colours come from the brainChoice's emoColor, which Build fills from emoColors, so index
	/// 0 is Anger's and 4 is Fear's.
	/// </summary>
	static Color EmoColor(int emotion){ return GameObject.FindObjectOfType<brainChoice>().emoColor[emotion]; }
	static bool Pressable(string name){ return GameObject.Find(name).GetComponent<Button>().interactable; }

	[Fact]
	public void StartOpensTheDialogueAtItsFirstLine(){
		Host.Play();
		Assert.True(Host.Click("start"));
		Assert.Equal("dialogue", Engine.scene);
		Assert.Equal("Morning. Something is about to happen to us.", TextOf("dialogueText"));
	}

	[Fact]
	public void DialogueShowsEachLineWithItsSpeakerThenLoadsTheLevelToLoad(){
		Host.Play();
		Assert.True(Host.Click("start"));
		// Each line is speaker:text:sprite index, split on ':' (so the text must hold no colon);
		// for a line "Left:...:2" the test expects Left named, its text shown, Left's image in its
		// talking colour with mySprite[2], and Right in its notTalking colour.
		foreach(string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources/dialogue/cutsceneStart.txt"))){
			string[] field = line.Split(':');
			poseAdd speaker = GameObject.Find(field[0]).GetComponent<poseAdd>();
			// Single also checks that exactly one other tagged character exists besides the
			// speaker.
			poseAdd other = GameObject.FindGameObjectsWithTag("character").Single(o => o.name != field[0]).GetComponent<poseAdd>();
			Assert.Equal(field[1], TextOf("dialogueText"));
			Assert.Equal(field[0], TextOf("nameText"));
			Assert.Equal(speaker.talking, ImageOf(field[0]).color);
			Assert.Same(speaker.mySprite[int.Parse(field[2])], ImageOf(field[0]).sprite);
			Assert.Equal(other.notTalking, ImageOf(other.name).color);
			Assert.True(Host.Click("next"));
		}
		// The click on the last line must have loaded brainChoice.
		Assert.Equal("brainChoice", Engine.scene);
	}

	[Fact]
	public void ChoosingBothHalvesSetsTheirDialogueAndEndingInEitherOrder(){
		ToBrain("Anger");
		Assert.True(ImageOf("Brainhalf01").enabled);
		Assert.Equal(EmoColor(0), ImageOf("Brainhalf01").color);
		Assert.Equal("Anger notActive", SpriteOf("Anger"));
		Assert.True(Pressable("choose"));
		Assert.Equal("dialogueA", PlayerPrefs.GetString("dialogueChoice"));

		Assert.True(Host.Click("Sadness"));
		Assert.True(ImageOf("Brainhalf02").enabled);
		Assert.Equal(EmoColor(1), ImageOf("Brainhalf02").color);
		Assert.Equal("Sadness notActive", SpriteOf("Sadness"));
		Assert.Equal("dialogueAS", PlayerPrefs.GetString("dialogueChoice"));
		Assert.Equal(2, PlayerPrefs.GetInt("endChoice"));
		Assert.Equal("andSo", PlayerPrefs.GetString("levelToLoad"));

		// A fresh game with the halves picked in the opposite order must give the same dialogueAS
		// and endChoice 2.
		ToBrain("Sadness", "Anger");
		Assert.Equal("dialogueAS", PlayerPrefs.GetString("dialogueChoice"));
		Assert.Equal(2, PlayerPrefs.GetInt("endChoice"));
	}

	[Fact]
	public void EachHalfCanBeTakenBackButTheFirstOnlyWhenItIsAlone(){
		// The third click, on Anger while Sadness is also set, must not take back the first half,
		// so both halves stay enabled.
		ToBrain("Anger", "Sadness", "Anger");
		Assert.True(ImageOf("Brainhalf01").enabled);
		Assert.True(ImageOf("Brainhalf02").enabled);
		Assert.Equal("dialogueAS", PlayerPrefs.GetString("dialogueChoice"));

		Assert.True(Host.Click("Sadness"));
		Assert.False(ImageOf("Brainhalf02").enabled);
		Assert.Equal("Sadness Active", SpriteOf("Sadness"));
		Assert.True(Pressable("choose"));
		Assert.Equal("dialogueA", PlayerPrefs.GetString("dialogueChoice"));

		Assert.True(Host.Click("Anger"));
		Assert.False(ImageOf("Brainhalf01").enabled);
		Assert.Equal("Anger Active", SpriteOf("Anger"));
		// With no half chosen, choose is greyed, so Click returns false and the scene stays.
		Assert.False(Host.Click("choose"));
		Assert.Equal("brainChoice", Engine.scene);
	}

	[Fact]
	public void ChangingTheSecondHalfTurnsTheOldButtonBack(){
		ToBrain("Anger", "Sadness", "Joy");
		Assert.Equal(EmoColor(2), ImageOf("Brainhalf02").color);
		Assert.Equal("Sadness Active", SpriteOf("Sadness"));
		Assert.Equal("Joy notActive", SpriteOf("Joy"));
		Assert.Equal("dialogueJA", PlayerPrefs.GetString("dialogueChoice"));

		// Fear now replaces Joy, so Joy's sprite goes back to Active; pressing Sadness then takes
		// the second half again.
		Assert.True(Host.Click("Fear"));
		Assert.Equal("Joy Active", SpriteOf("Joy"));
		Assert.True(Host.Click("Sadness"));
		Assert.Equal("Sadness notActive", SpriteOf("Sadness"));
	}

	[Fact]
	public void ChooseWithOneHalfPlaysItsDialogueAndComesBackWithItSet(){
		// Choosing with a single half loads dialogue, whose end comes back to brainChoice with
		// Fear still set.
		ToBrain("Fear", "choose");
		Assert.Equal("dialogue", Engine.scene);
		Assert.Equal("I am scared of what comes next.", TextOf("dialogueText"));
		PlayDialogue();
		Assert.Equal("brainChoice", Engine.scene);
		Assert.True(ImageOf("Brainhalf01").enabled);
		Assert.Equal(EmoColor(4), ImageOf("Brainhalf01").color);
		Assert.Equal("Fear notActive", SpriteOf("Fear"));
		Assert.True(Pressable("choose"));
	}

	[Fact]
	public void TheEndingStopsTheMenuMusicAndPlaysTheChosenEndThenTheClosingMusicQuits(){
		ToBrain("Anger", "Sadness", "choose");
		PlayDialogue();
		Assert.Equal("andSo", Engine.scene);
		// The menu's musicManager is gone by andSo; theEnd makes a new one, which the quit press
		// removes.
		Assert.Null(GameObject.FindObjectOfType<musicManager>());
		Assert.True(Host.Click("next"));
		Assert.Equal("We made it through the day.", TextOf("dialogueText"));
		PlayDialogue();
		Assert.Equal("theEnd", Engine.scene);
		Assert.NotNull(GameObject.FindObjectOfType<musicManager>());
		Assert.True(Host.Click("quit"));
		Assert.Null(GameObject.FindObjectOfType<musicManager>());

		ToBrain("Anger", "Sadness", "choose");
		// With endChoice overwritten to 0, the press of next in andSo must leave the scene at
		// andSo.
		PlayerPrefs.SetInt("endChoice", 0);
		PlayDialogue();
		Assert.True(Host.Click("next"));
		Assert.Equal("andSo", Engine.scene);
	}
}
