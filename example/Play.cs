// Plays the Unity engine's part for the game's scripts (see README.md): builds each scene's
// objects, as scenes are not written and art is blank, sends the scripts' messages and reads
// lines from standard input.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Play {
	/// <summary>
	/// Each name is used for a "Select" + name button on carselect, and for a car and its name +
	/// "Spotlight" on highway levels.
	/// </summary>
	static string[] cars = { "Volga", "Uaz", "Priora" };

	public static void Main(string[] args) {
		// An "Android" first argument switches the platform before the first scene is built.
		if (args.Length > 0 && args[0] == "Android") Application.platform = RuntimePlatform.Android;
		Load("langselect");
		string line;
		while ((line = Console.ReadLine()) != null) Run(line);
	}

	/// <summary>
	/// Handles one command: wait, key, touch, show, or "object method [bool]". After every
	/// non-blank line OnGUI goes to all objects, and only then is a level asked for by LoadLevel
	/// loaded.
	/// </summary>
	public static void Run(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		if (words[0] == "wait") {
			// One fixed step per 0.02 s, rounded: "wait 0.5" runs 25 steps and "wait 1" runs 50.
			for (int i = (int)Math.Round(float.Parse(words[1]) / Time.fixedDeltaTime); i > 0; i--) Step();
		} else if (words[0] == "key") {
			// The key is up for this single step only, so GetKeyUp is true only in that step's
			// Updates.
			Input.keyUp = Enum.Parse<KeyCode>(words[1]);
			Step();
			Input.keyUp = null;
		} else if (words[0] == "touch") {
			Input.touches = new[] { new Touch(new Vector2(float.Parse(words[1]), float.Parse(words[2]))) };
			Step();
			Input.touches = new Touch[] {};
		} else if (words[0] == "show") {
			Show(words[1]);
		} else if (GameObject.Find(words[0]) == null) {
			Console.WriteLine("no " + words[0]);
		} else {
			// A third word must parse as true or false, and it reaches only methods that take a
			// parameter.
			GameObject.Find(words[0]).SendMessage(words[1], words.Length > 2 ? bool.Parse(words[2]) : null);
		}
		Send("OnGUI");
		if (Application.levelToLoad != null) Load(Application.levelToLoad);
	}

	/// <summary>
	/// Start goes out only after the whole scene is built, so a Start that calls GameObject.Find
	/// sees every object of the new level.
	/// </summary>
	public static void Load(string level) {
		Console.WriteLine("scene " + level);
		GameObject.all.Clear();
		Application.loadedLevelName = level;
		Application.levelToLoad = null;
		Time.timeSinceLevelLoad = 0;
		Build(level);
		Send("Start");
	}

	static void Step() {
		// Time moves before FixedUpdate and Update, so the scripts see the time at the end of the
		// step.
		Time.timeSinceLevelLoad += Time.fixedDeltaTime;
		Send("FixedUpdate");
		Send("Update");
	}

	static void Send(string message) {
		// Iterates over a copy, since a handler can create objects and so add to the list during
		// the loop.
		foreach (GameObject o in GameObject.all.ToArray()) o.SendMessage(message);
	}

	static void Show(string name) {
		// Unlike GameObject.Find, this also sees inactive objects, so show can report them as
		// inactive.
		GameObject o = GameObject.all.Find(g => g.name == name);
		if (o == null) { Console.WriteLine("no " + name); return; }
		Console.WriteLine(name + (o.activeSelf ? " active" : " inactive"));
		foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>())
			foreach (FieldInfo f in Fields(script.GetType()))
				Console.WriteLine("  " + f.Name + " = " + f.GetValue(script));
	}

	static FieldInfo[] Fields(Type type) {
		// DeclaredOnly leaves out inherited fields such as name and gameObject.
		return type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
	}

	static T Make<T>(string name) where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}

	static void Build(string level) {
		if (level == "langselect") {
			Make<LangButton>("LangEN").lang = "EN";
			Make<LangButton>("LangRU").lang = "RU";
		} else if (level == "carselect") {
			Make<UILabel>("UpLabel").text = "Select car";
			Make<UILabel>("Volga").text = "POWER:145bhp/5200rpm\nTORQUE:220NM/4000rpm\nWEIGHT:1450kg\nDRIVE:RWD";
			Make<UILabel>("Uaz").text = "POWER:130bhp/5200rpm\nTORQUE:220NM/2800rpm\nWEIGHT:1750kg\nDRIVE:AWD";
			Make<UILabel>("Priora").text = "POWER:98bhp/5600rpm\nTORQUE:150NM/4000rpm\nWEIGHT:1100kg\nDRIVE:FWD\nON-BOARD COMP";
			Make<Garage>("Garage");
			UISprite title = Make<UISprite>("Title");
			title.spriteName = "voyage_en";
			title.gameObject.AddComponent<VoyageTitle>();
			foreach (string car in cars) Make<SelectCarButton>("Select" + car).setupCar = car;
		} else if (level == "map") {
			// Places markers Level1 to Level3 at (250, 200), (500, 400) and (750, 600).
			for (int i = 1; i <= 3; i++) new GameObject("Level" + i).transform.position = new Vector3(250 * i, 200 * i, 0);
			Map map = Make<Map>("Map");
			// Every public Map field gets a 400 by 100 texture named after the field, and draw
			// lines print that name.
			foreach (FieldInfo f in Fields(typeof(Map))) f.SetValue(map, new Texture2D { name = f.Name, width = 400, height = 100 });
		} else if (level.StartsWith("highway")) {
			foreach (string car in cars) {
				Light spotlight = Make<Light>(car + "Spotlight");
				// Spotlights start inactive, so Find does not see them until they are switched on.
				spotlight.gameObject.SetActive(false);
				Make<AxisCarController>(car).Spotlight = spotlight;
			}
			Make<AccelButton>("Accel");
			Make<BrakeButton>("Brake");
			Make<GearButton>("GearUp").GearDelta = 1;
			Make<GearButton>("GearDown").GearDelta = -1;
			Make<LightsButton>("Lights").lightMaterials = new[] { new Material { name = "headlight" } };
			// The button objects are looked up now, before Start, in this order.
			Make<Highway>("highway").buttons = new[] { "Accel", "Brake", "GearUp", "GearDown", "Lights" }.Select(GameObject.Find).ToArray();
			GameObject menu = new GameObject("Menu");
			menu.SetActive(false);
			Make<PauseButton>("Pause").MenuPanel = menu;
			Make<RefreshButton>("Refresh");
			Make<BackButton>("Back");
			Make<ButtonExitBeach>("Exit");
		}
	}
}
