// A plain stand-in for the Unity engine, not the engine itself: only the members that the game's scripts call,
// and the engine's own part (Engine) with which the play host runs the scenes.
using System.Reflection;

namespace UnityEngine {

	public class Object {
		private string myName;
		public virtual string name { get { return myName; } set { myName = value; } }

		public static T FindObjectOfType<T>() where T : Object {
			return Engine.objects.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Removes the whole GameObject at once, even when given a component, unlike Unity, which
		/// destroys only that component and not before the current Update loop ends.
		/// </summary>
		public static void Destroy(Object obj){
			Engine.objects.Remove(obj as GameObject ?? ((Component)obj).gameObject);
		}

		/// <summary>
		/// Only a GameObject passes this cast; a component throws here, unlike Unity, which keeps
		/// the component's whole object.
		/// </summary>
		public static void DontDestroyOnLoad(Object obj){
			((GameObject)obj).kept = true;
		}
	}

	public class GameObject : Object {
		public string tag;
		internal bool kept;
		internal List<Component> components = new List<Component>();

		public GameObject(string name, params Type[] components){
			this.name = name;
			foreach(Type type in components.Prepend(typeof(Transform))){
				Component component = (Component)Activator.CreateInstance(type);
				component.gameObject = this;
				this.components.Add(component);
			}
			Engine.objects.Add(this);
		}

		public T GetComponent<T>(){
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name){
			return Engine.objects.FirstOrDefault(o => o.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag){
			return Engine.objects.Where(o => o.tag == tag).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return GetComponent<Transform>(); } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>(){
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component { }

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a){
			this.r = r; this.g = g; this.b = b; this.a = a;
		}
	}

	public class Sprite : Object { }

	public class TextAsset : Object {
		public string text;
	}

	public static class Debug {
		public static void Log(object message){
			Console.WriteLine(message);
		}
	}

	// Kept in memory while the game runs.
	public static class PlayerPrefs {
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();
		internal static Dictionary<string, string> strings = new Dictionary<string, string>();

		public static int GetInt(string key){ return ints.GetValueOrDefault(key); }
		public static void SetInt(string key, int value){ ints[key] = value; }
		public static string GetString(string key){ return strings.GetValueOrDefault(key, ""); }
		public static void SetString(string key, string value){ strings[key] = value; }
	}

	public static class Application {
		// As in Unity, the scene changes when the current frame ends.
		public static void LoadLevel(string name){
			Engine.pending = name;
		}
	}

	// The folder Resources beside the program.
	public static class Resources {
		static string folder = Path.Combine(AppContext.BaseDirectory, "Resources");

		/// <summary>
		/// The type argument is ignored: only a .txt file is read, always as a TextAsset, unlike
		/// Unity, which loads an asset of the given type.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance){
			string file = Path.Combine(folder, path + ".txt");
			return File.Exists(file) ? new TextAsset { text = File.ReadAllText(file) } : null;
		}

		public static T[] LoadAll<T>(string path) where T : Object, new() {
			return Directory.GetFiles(Path.Combine(folder, path)).Order(StringComparer.Ordinal)
				.Select(file => new T { name = Path.GetFileNameWithoutExtension(file) }).ToArray();
		}
	}

	// The engine's own part, for the host: the live objects, the messages Awake, Start and Update, and a pending LoadLevel.
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		public static Action<string> buildScene;
		public static string scene;
		internal static string pending;

		// The game starts anew: no objects, nothing in PlayerPrefs.
		public static void Play(string firstScene){
			objects.Clear();
			PlayerPrefs.ints.Clear();
			PlayerPrefs.strings.Clear();
			Load(firstScene);
		}

		public static void Frame(){
			if(pending != null){
				Load(pending);
			}
			Send(objects, "Update");
		}

		static void Load(string name){
			pending = null;
			objects.RemoveAll(o => !o.kept);
			int kept = objects.Count;
			scene = name;
			buildScene(name);
			List<GameObject> made = objects.GetRange(kept, objects.Count - kept);
			Send(made, "Awake");
			Send(made, "Start");
		}

		static void Send(List<GameObject> to, string message){
			foreach(GameObject o in to.ToList()){
				foreach(MonoBehaviour behaviour in o.components.OfType<MonoBehaviour>()){
					if(objects.Contains(o)){
						behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
					}
				}
			}
		}
	}
}

namespace UnityEngine.UI {

	public class Image : Behaviour {
		public Color color = new Color(1, 1, 1, 1);
		public Sprite sprite;
	}

	public class Text : Component {
		public string text;
	}

	public class Button : Component {
		public bool interactable = true;
		public Image image { get { return GetComponent<Image>(); } }
	}
}
