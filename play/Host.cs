// The Unity player's part, and no more: no scene files, each scene is built by its name with the objects and the
// inspector values that the scripts look up; a typed button name is a click, each line one frame, and after each
// frame it prints what the screen shows.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene of the game in code and drives it from text input, one input line per frame.
/// Play hooks Build into Engine and loads "menu", and every Click presses at most one button and
/// then runs one engine frame. Build creates the scene's objects and sets the fields its scripts
/// read. It also records each pressable name with its handler in clicks, the state that Build and
/// Click share. After every line, Main prints Screen's rendering of Engine.objects, one line per
/// object.
/// </summary>
public static class Host {

	static string[] emotions = {"Anger", "Sadness", "Joy", "Revulsion", "Fear"};
	static Color[] emoColors = {new Color(1, 0, 0, 1), new Color(0, 0, 1, 1), new Color(1, 1, 0, 1), new Color(0, 1, 0, 1), new Color(0.5f, 0, 0.5f, 1)};
	/// <summary>
	/// Maps an object name to what pressing it runs; a name in the scene but not in this map can
	/// never be clicked.
	/// </summary>
	static Dictionary<string, Action> clicks = new Dictionary<string, Action>();

	public static void Main(){
		Play();
		Console.WriteLine(Screen());
		// Reading stops at end of input; every line, whether it pressed something or not, still
		// advances one frame.
		for(string line; (line = Console.ReadLine()) != null;){
			if(!Click(line.Trim())){
				Console.WriteLine("nothing was clicked: " + line);
			}
			Console.WriteLine(Screen());
		}
	}

	public static void Play(){
		// Must be set before Engine.Play, which calls buildScene for the first scene.
		Engine.buildScene = Build;
		Engine.Play("menu");
		Engine.Frame();
	}

	// One frame: the click, where the button is in the scene and interactable, a pending scene load, Update.
	public static bool Click(string button){
		GameObject clicked = GameObject.Find(button);
		// A press needs all three: an object found by that name (the first in Engine.objects), a
		// handler from Build, and an interactable Button.
		bool pressable = clicked != null && clicks.ContainsKey(button) && clicked.GetComponent<Button>().interactable;
		if(pressable){
			clicks[button]();
		}
		// The frame runs even when nothing was pressed, so a LoadLevel asked for by the handler
		// takes effect here, before Update.
		Engine.Frame();
		return pressable;
	}

	static string Screen(){
		string screen = "== " + Engine.scene;
		foreach(GameObject shown in Engine.objects){
			Text text = shown.GetComponent<Text>();
			Image image = shown.GetComponent<Image>();
			Button button = shown.GetComponent<Button>();
			screen += "\n" + shown.name;
			if(text != null){
				screen += ": " + text.text;
			}
			if(image != null){
				Color c = image.color;
				screen += (image.enabled ? " image on (" : " image off (") + c.r + ", " + c.g + ", " + c.b + ", " + c.a + ") sprite " + image.sprite?.name;
			}
			if(button != null){
				screen += button.interactable ? " [press]" : " [greyed]";
			}
		}
		return screen;
	}

	static void Build(string scene){
		// Emptied on every load so the previous scene's handlers stop answering; Engine has
		// already removed that scene's objects.
		clicks.Clear();
		switch(scene){
		case "menu":
			Make<musicManager>("music");
			menuCtrl menu = Make<menuCtrl>("menuCtrl");
			menu.startThatGame = "dialogue";
			MakeButton("start", menu.startGame);
			break;

		case "dialogue":
			Character("Left");
			Character("Right");
			Make<dialogueAdd>("dialogueText", typeof(Text));
			Make<nameAdd>("nameText", typeof(Text));
			MakeButton("next", Make<dialogueReader>("dialogueReader").lineSwitch);
			break;

		case "brainChoice":
			new GameObject("Brainhalf01", typeof(Image));
			new GameObject("Brainhalf02", typeof(Image));
			brainChoice choice = Make<brainChoice>("brainChoice");
			choice.emoColor = emoColors;
			choice.SceneLoader = "dialogue";
			// These arrays share the emotion index: 0 is Anger, up to 4 for Fear, as in emotions
			// and emoColors.
			choice.buttons = new Button[emotions.Length];
			choice.Active = new Sprite[emotions.Length];
			choice.notActive = new Sprite[emotions.Length];
			for(int i = 0; i < emotions.Length; i++){
				brainBtn btn = Make<brainBtn>(emotions[i], typeof(Image), typeof(Button));
				btn.theInt = btn.myInt = i;
				clicks[emotions[i]] = btn.btnPress;
				choice.buttons[i] = btn.GetComponent<Button>();
				choice.Active[i] = new Sprite { name = emotions[i] + " Active" };
				choice.notActive[i] = new Sprite { name = emotions[i] + " notActive" };
				choice.buttons[i].image.sprite = choice.Active[i];
			}
			MakeButton("choose", choice.test);
			Make<dialogueManager>("dialogueManager");
			break;

		case "andSo":
			andSo ending = Make<andSo>("andSo");
			ending.loadedLevels = new[] {"dialogue", "dialogue", "dialogue"};
			MakeButton("next", ending.sceneLoad);
			break;

		case "theEnd":
			Make<musicManager>("music");
			MakeButton("quit", Make<endMusic>("endMusic").quitMusic);
			break;
		}
	}

	// Each character's name names its sprite folder.
	static void Character(string name){
		poseAdd character = Make<poseAdd>(name, typeof(Image));
		// The tag lets both characters be found through FindGameObjectsWithTag("character").
		character.gameObject.tag = "character";
		character.talking = new Color(1, 1, 1, 1);
		character.notTalking = new Color(0.5f, 0.5f, 0.5f, 1);
	}

	static T Make<T>(string name, params Type[] others) where T : Component {
		// T is added last, after the other components and the Transform that GameObject puts
		// first; GetComponent then returns the first T.
		return new GameObject(name, others.Append(typeof(T)).ToArray()).GetComponent<T>();
	}

	static void MakeButton(string name, Action click){
		Make<Button>(name);
		clicks[name] = click;
	}
}
