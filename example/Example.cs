// Does the Unity engine's part as host, which can't be had here: builds the game's scene and runs its frame loop on typed input.
using System;
using System.Reflection;
using UnityEngine;

public static class Example
{
	/// <summary>
	/// Reset by Build, reported by Status.
	/// </summary>
	public static int frames;

	static void Main()
	{
		Build();
		// Runs until standard input ends; each line prints its unknown words, then the status
		// after its frames.
		for (string line; (line = Console.ReadLine()) != null;)
			Console.WriteLine(Play(line));
	}

	public static void Build()
	{
		// Clearing the scene list lets Build run again, as the tests do per case, without old
		// objects matching lookups.
		GameObject.all.Clear();
		frames = 0;
		GameObject main = Add("Main Camera", 0, 0, 0, null, "MainCamera");
		main.AddComponent<Camera>();
		main.AddComponent<Crosshair>().crosshairTexture = new Texture2D(32, 32) { name = "crosshair" };
		Add("Transition Camera", 0, 0, 0, null, "Camera").AddComponent<Camera>();
		GameObject scripts = Add("Scripts", 0, 0, 0);
		scripts.AddComponent<CameraHandler>();
		RayCast rayCast = scripts.AddComponent<RayCast>();
		Menu menu = scripts.AddComponent<Menu>();
		rayCast.helpText = Add("Help Text", 0, 0, 0).AddComponent<GUIText>();
		rayCast.helpTextBacking = Add("Help Text Backing", 0, 0, 0).AddComponent<GUIText>();
		menu.title = Add("Title", 0, 0, 0).AddComponent<GUIText>();
		Add("Ground", 0, -0.5f, 0).AddComponent<BoxCollider>().transform.localScale = new Vector3(100, 1, 100);
		Creature<HumanMovement>("Statue", 0, 0, "Human Camera");
		Creature<DogMovement>("Dog", 0, 6, "Dog Camera");
		Creature<BirdMovement>("Bird", 6, 0, "Bird Camera");
		// Creature returns the child camera, so ScaleEverything sits on the Butterfly Camera
		// object.
		Creature<Butterfly>("Butterfly", -6, 0, "Butterfly Camera").AddComponent<ScaleEverything>();
		Add("Apple", 3, 5, 3).AddComponent<Gravity>();
		// Start runs only after every object exists, so a Start that looks others up finds the
		// whole scene.
		Call("Start");
	}

	static GameObject Add(string name, float x, float y, float z, Transform parent = null, string tag = "Untagged")
	{
		GameObject g = new GameObject(name) { tag = tag };
		g.transform.parent = parent;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	static GameObject Creature<T>(string name, float x, float z, string cameraName) where T : Component, new()
	{
		// Creatures start one unit up, tagged Selectable; the camera child sits at local origin
		// and follows the creature.
		GameObject creature = Add(name, x, 1, z, null, "Selectable");
		creature.AddComponent<T>();
		creature.AddComponent<CharacterController>();
		creature.AddComponent<BoxCollider>();
		GameObject camera = Add(cameraName, 0, 0, 0, creature.transform, "Camera");
		camera.AddComponent<Camera>();
		return camera;
	}

	static void Call(string method)
	{
		// Behaviours are gathered into an array before any call, so ones added meanwhile wait for
		// the next call; non-public methods count, and a behaviour lacking the method is skipped.
		foreach (MonoBehaviour b in UnityEngine.Object.FindObjectsOfType(typeof(MonoBehaviour)))
			if (b.enabled)
				b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);
	}

	public static void Frame()
	{
		// Cleared per frame, so GUI.drawn ends up listing only the last frame's draws.
		GUI.drawn.Clear();
		Call("FixedUpdate");
		Call("Update");
		Call("OnGUI");
		frames++;
	}

	public static string Play(string line)
	{
		string said = "";
		int count = 1;
		bool click = false;
		// Keys and mouse motion last only for this line's frames.
		Input.keys.Clear();
		Input.mouseX = Input.mouseY = 0;
		foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			// "mouse=18,-2" splits into mouse, 18, -2, and "frames=10" into frames, 10.
			string[] parts = word.Split('=', ',');
			// TryParse also accepts numbers, so IsDefined keeps only listed keys: "4" acts as
			// Space, and "9" is reported unknown.
			if (Enum.TryParse(word, out KeyCode key) && Enum.IsDefined(key))
				Input.keys.Add(key);
			else if (word == "click")
				click = true;
			else if (parts.Length == 3 && parts[0] == "mouse" && float.TryParse(parts[1], out float x) && float.TryParse(parts[2], out float y))
			{
				Input.mouseX = x;
				Input.mouseY = y;
			}
			else if (parts.Length == 2 && parts[0] == "frames" && int.TryParse(parts[1], out int n))
				count = n;
			else
				said += "unknown input: " + word + "\n";
		}
		for (int i = 0; i < count; i++)
		{
			// The click is a mouse release on the first frame only.
			Input.mouseUp = click && i == 0;
			Frame();
		}
		return said + Status();
	}

	public static string Status()
	{
		Transform controlled = RayCast.currentObject.transform;
		GameObject scripts = GameObject.Find("Scripts");
		return $"frame {frames}: controlling {controlled.name} at {controlled.position}, angles {controlled.eulerAngles}; camera {scripts.GetComponent<CameraHandler>().curCam.name}, main camera at {Camera.main.transform.position}; help {(scripts.GetComponent<RayCast>().helpText.enabled ? "shown" : "hidden")}; Apple at {GameObject.Find("Apple").transform.position}; Ground scale {GameObject.Find("Ground").transform.localScale}; title size {scripts.GetComponent<Menu>().title.fontSize}; drew {(GUI.drawn.Count == 0 ? "nothing" : string.Join(", ", GUI.drawn))}";
	}
}
