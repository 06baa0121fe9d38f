using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Does the engine's part for the game's scripts on the console: builds the scenes, starts the
/// menu and passes the commands typed on standard input to the frame loop.
/// </summary>
public static class Program
{
	public static void Main()
	{
		RegisterScenes();
		Engine.Boot();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Execute(line);
		PlayerPrefs.Save();
	}

	/// <summary>Scene 0 is the menu; scenes 1 to 6 are the levels, all of one layout.</summary>
	public static void RegisterScenes()
	{
		Engine.RegisterScene(0, "Menu", () => new GameObject("Menu").AddComponent<live_manue>());
		for (int level = 1; level <= 6; level++)
			Engine.RegisterScene(level, "Level" + level, BuildLevel);
	}

	/// <summary>Runs one command line; what it shows goes to standard output.</summary>
	public static void Execute(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : "";
		string rest = words.Length > 1 ? words[1] : "";
		string[] numbers = rest.Split(' ');
		float x, y, seconds;
		KeyCode key;
		if (command == "click" && numbers.Length == 2 && Number(numbers[0], out x) && Number(numbers[1], out y))
		{
			Engine.Click(x, y);
			Engine.Frame();
			Engine.Frame();
		}
		else if (command == "key" && Enum.TryParse(rest, out key))
		{
			Engine.Key(key);
			Engine.Frame();
			Engine.Frame();
		}
		else if (command == "wait" && Number(rest, out seconds))
			Engine.Run(seconds);
		else if (command == "shoot")
			Shoot(rest);
		else if (command == "screen")
		{
			foreach (Drawn item in Engine.drawn)
				Console.WriteLine(item);
		}
		else if (command == "show")
			Show(rest);
		else if (command != "")
			Console.WriteLine("unknown command: " + line.Trim());
	}

	/// <summary>
	/// A bullet appears at the object and hits it; it is removed a little later. As with a tap, the
	/// frame of the hit and one more run.
	/// </summary>
	static void Shoot(string name)
	{
		GameObject target = GameObject.Find(name);
		if (target == null)
		{
			Console.WriteLine("no active object named " + name);
			return;
		}
		GameObject bullet = Place(new GameObject("Bullet"), target.transform.position);
		bullet.tag = "Bullet";
		target.SendMessage("OnCollisionEnter", new Collision(bullet));
		UnityEngine.Object.Destroy(bullet, 0.1f);
		Engine.Frame();
		Engine.Frame();
	}

	static void Show(string name)
	{
		foreach (GameObject found in Engine.sceneObjects)
		{
			if (found.name != name)
				continue;
			Animation animation = found.GetComponent<Animation>();
			AudioSource audio = found.GetComponent<AudioSource>();
			Console.WriteLine("{0}: position {1}, active {2}, animation {3}, audio {4}", name, found.transform.position, found.activeSelf,
				animation != null && animation.playing != null ? animation.playing : "none",
				audio == null ? "none" : audio.isPlaying ? "playing" : "silent");
			return;
		}
		Console.WriteLine("no object named " + name);
	}

	static void BuildLevel()
	{
		GameObject player = new GameObject("Player");
		player.AddComponent<AudioSource>();

		GameObject hud = new GameObject("HUD");
		hud.AddComponent<AudioSource>();
		gui_script gui = hud.AddComponent<gui_script>();
		foreach (string field in new[] { "h01", "h02", "h03", "h04", "h05", "h06", "h07", "h08", "h09", "h10", "h11", "h12", "fir", "zoom" })
			typeof(gui_script).GetField(field).SetValue(gui, Placeholder(field));

		// The spinosaurus stands within 50 units and comes at once; the others wait to be shot at.
		Animal<carnotaurus>("carnotaurus", 60, 20, player);
		Animal<spinosaurus>("spinosaurus", 0, 45, player);
		Animal<stegosaurus>("stegosaurus", -60, 20, player);
		Animal<triceratops>("triceratops", 0, -70, player);
		Animal<Stagscript>("Stag", 35, -20, player);
		GameObject wolf = Animal<Wolfscript>("Wolf", -35, -20, player);
		wolf.AddComponent<AudioSource>();
		wolf.AddComponent<animation_script>();

		new GameObject("Gun").tag = "gun";
		new GameObject("Joystick").tag = "joyestack";

		Place(new GameObject("pointA"), new Vector3(100, 0, 100));
		Place(new GameObject("pointb"), new Vector3(100, 0, 140));
		Place(new GameObject("pointc"), new Vector3(140, 0, 140));
		Place(new GameObject("pointd"), new Vector3(140, 0, 100));
		Place(new GameObject("Walker"), new Vector3(120, 0, 120)).AddComponent<movment>();

		Place(new GameObject("flyingpointA"), new Vector3(0, 60, 200));
		Place(new GameObject("flyingpointB"), new Vector3(60, 60, 260));
		Place(new GameObject("flyingpointC"), new Vector3(-60, 60, 260));
		Place(new GameObject("Flyer"), new Vector3(0, 60, 150)).AddComponent<flyingscript>();
	}

	/// <summary>
	/// An animal tagged "dianasor" with an Animation, its script, the player as Target and a red
	/// overlay.
	/// </summary>
	static GameObject Animal<T>(string name, float x, float z, GameObject player) where T : MonoBehaviour, new()
	{
		GameObject animal = Place(new GameObject(name), new Vector3(x, 0, z));
		animal.tag = "dianasor";
		animal.AddComponent<Animation>();
		T script = animal.AddComponent<T>();
		typeof(T).GetField("Target").SetValue(script, player.transform);
		typeof(T).GetField("tex").SetValue(script, Placeholder("tex"));
		return animal;
	}

	static GameObject Place(GameObject placed, Vector3 position)
	{
		placed.transform.position = position;
		return placed;
	}

	/// <summary>A blank texture named after the inspector field it fills.</summary>
	static Texture2D Placeholder(string name)
	{
		Texture2D texture = new Texture2D(1, 1);
		texture.name = name;
		return texture;
	}

	static bool Number(string text, out float value)
	{
		return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}
}
