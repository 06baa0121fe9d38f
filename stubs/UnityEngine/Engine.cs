// Stand-in for the Unity engine: not Unity's code. This part is the engine's player loop, which the
// example and the tests drive in place of the Unity player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	/// <summary>
	/// The scenes, the objects of the loaded one and the frame loop: each frame gives Start to new
	/// behaviours, Update to every active one, then calls what Invoke and coroutines have due, then
	/// runs the OnGUI pass and at its end removes what is destroyed and loads a level asked for.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<int, KeyValuePair<string, Action>> scenes = new Dictionary<int, KeyValuePair<string, Action>>();
		static readonly List<Drawn> drawing = new List<Drawn>();
		static int frame;
		static int levelToLoad = -1;
		static KeyCode? keyGiven;
		static float[] clickGiven;
		internal static double now;
		internal static double levelLoadTime;
		internal static KeyCode? keyDown;
		internal static float[] click;
		internal static float[] groupOffset = { 0, 0 };

		/// <summary>What the last OnGUI pass drew, in order.</summary>
		public static IReadOnlyList<Drawn> drawn { get; private set; } = new List<Drawn>();

		/// <summary>Set by Application.Quit; no frame runs after it.</summary>
		public static bool quit { get; internal set; }

		/// <summary>Every object of the loaded scene, active or not.</summary>
		public static IReadOnlyList<GameObject> sceneObjects
		{
			get { return objects; }
		}

		/// <summary>Adds a scene to the build: index, name and what builds its objects.</summary>
		public static void RegisterScene(int index, string name, Action build)
		{
			scenes[index] = new KeyValuePair<string, Action>(name, build);
		}

		/// <summary>Starts the game as the player does: saved preferences read back, scene 0 loaded, one frame run.</summary>
		public static void Boot()
		{
			now = 0;
			frame = 0;
			quit = false;
			keyGiven = null;
			clickGiven = null;
			Time.timeScale = 1f;
			AudioListener.volume = 1f;
			PlayerPrefs.Load();
			Load(0);
			Frame();
		}

		/// <summary>A tap at screen point x, y, taken by the next frame's OnGUI pass.</summary>
		public static void Click(float x, float y)
		{
			clickGiven = new float[] { x, y };
		}

		/// <summary>A key, down in the next frame.</summary>
		public static void Key(KeyCode key)
		{
			keyGiven = key;
		}

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / 0.02); i > 0; i--)
				Frame();
		}

		public static void Frame()
		{
			if (quit)
				return;
			frame++;
			now += Time.deltaTime;
			keyDown = keyGiven;
			keyGiven = null;
			float[] tap = clickGiven;
			clickGiven = null;

			List<MonoBehaviour> behaviours = Behaviours();
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (!behaviour.started && Alive(behaviour))
				{
					behaviour.started = true;
					behaviour.Call("Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour.started && Alive(behaviour))
					behaviour.Call("Update");
			}
			RunInvokes();
			foreach (Routine routine in routines.ToArray())
			{
				if (routine.frame < frame && Due(routine.at) && Alive(routine.behaviour))
				{
					routines.Remove(routine);
					Step(routine);
				}
			}
			// Unity calls OnGUI once for the input event and once to repaint.
			if (tap != null)
				GuiPass(tap);
			GuiPass(null);

			foreach (KeyValuePair<Object, double> due in destroys.ToArray())
			{
				if (Due(due.Value))
				{
					destroys.Remove(due);
					DestroyNow(due.Key);
				}
			}
			keyDown = null;
			if (levelToLoad >= 0)
				Load(levelToLoad);
		}

		internal static void LoadLevel(int index)
		{
			if (scenes.ContainsKey(index))
				levelToLoad = index;
			else
				Debug.Log("Scene with build index " + index + " couldn't be loaded because it is not in the build");
		}

		internal static void LoadLevel(string name)
		{
			foreach (KeyValuePair<int, KeyValuePair<string, Action>> scene in scenes)
			{
				if (scene.Value.Key == name)
				{
					levelToLoad = scene.Key;
					return;
				}
			}
			Debug.Log("Scene '" + name + "' couldn't be loaded because it is not in the build");
		}

		internal static void Destroy(Object obj, float t)
		{
			destroys.Add(new KeyValuePair<Object, double>(obj, now + t));
		}

		internal static void Step(Routine routine)
		{
			if (!routine.body.MoveNext())
				return;
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.at = now + (wait != null ? wait.seconds : 0);
			routine.frame = frame;
			routines.Add(routine);
		}

		/// <summary>Records one drawn item of this OnGUI pass.</summary>
		internal static void Draw(string kind, Rect rect, Object image, string text)
		{
			drawing.Add(new Drawn(kind, rect, image ? image.name : null, text));
		}

		/// <summary>True once, for the first button of a pass that holds the pending tap.</summary>
		internal static bool TakeClick(Rect rect)
		{
			if (click == null || click[0] < rect.x || click[0] >= rect.x + rect.width || click[1] < rect.y || click[1] >= rect.y + rect.height)
				return false;
			click = null;
			return true;
		}

		internal static List<GameObject> Active()
		{
			return objects.FindAll(found => found.activeSelf && !found.destroyed);
		}

		/// <summary>Whether a time has come, allowing for the rounding of summed frame times.</summary>
		static bool Due(double at)
		{
			return at <= now + 1e-6;
		}

		static bool Alive(MonoBehaviour behaviour)
		{
			return !behaviour.destroyed && behaviour.gameObject.activeSelf && !behaviour.gameObject.destroyed;
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject owner in Active())
			{
				foreach (Component component in owner.components.ToArray())
				{
					if (component is MonoBehaviour && !component.destroyed)
						found.Add((MonoBehaviour)component);
				}
			}
			return found;
		}

		static void RunInvokes()
		{
			foreach (Invocation invocation in invokes.ToArray())
			{
				if (!invokes.Contains(invocation))
					continue;
				if (invocation.behaviour.destroyed)
				{
					invokes.Remove(invocation);
					continue;
				}
				if (!Due(invocation.at) || !Alive(invocation.behaviour))
					continue;
				if (invocation.rate < 0)
					invokes.Remove(invocation);
				else
					invocation.at += invocation.rate;
				invocation.behaviour.Call(invocation.method);
			}
		}

		static void GuiPass(float[] tap)
		{
			click = tap;
			groupOffset = new float[] { 0, 0 };
			drawing.Clear();
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (behaviour.started && Alive(behaviour))
					behaviour.Call("OnGUI");
			}
			click = null;
			drawn = drawing.ToArray();
		}

		/// <summary>Destroys the scene's objects and builds the scene of that index.</summary>
		static void Load(int index)
		{
			levelToLoad = -1;
			foreach (GameObject old in objects.ToArray())
				DestroyNow(old);
			invokes.Clear();
			routines.Clear();
			destroys.Clear();
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index].Key;
			levelLoadTime = now;
			scenes[index].Value();
		}

		static void DestroyNow(Object obj)
		{
			obj.destroyed = true;
			GameObject gone = obj as GameObject;
			if (gone == null)
				return;
			foreach (Component component in gone.components)
				component.destroyed = true;
			objects.Remove(gone);
		}

		internal class Invocation
		{
			internal readonly MonoBehaviour behaviour;
			internal readonly string method;
			internal readonly float rate;
			internal double at;

			internal Invocation(MonoBehaviour behaviour, string method, float time, float rate)
			{
				this.behaviour = behaviour;
				this.method = method;
				this.rate = rate;
				at = now + time;
			}
		}

		internal class Routine
		{
			internal readonly MonoBehaviour behaviour;
			internal readonly IEnumerator body;
			internal double at;
			internal int frame;

			internal Routine(MonoBehaviour behaviour, IEnumerator body)
			{
				this.behaviour = behaviour;
				this.body = body;
			}
		}
	}

	/// <summary>One item of an OnGUI pass: its kind, where, the texture or button background, and its text.</summary>
	public class Drawn
	{
		public readonly string kind;
		public readonly Rect rect;
		public readonly string image;
		public readonly string text;

		internal Drawn(string kind, Rect rect, string image, string text)
		{
			this.kind = kind;
			this.rect = rect;
			this.image = image;
			this.text = text;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "{0} ({1}, {2}, {3}, {4}) {5}{6}", kind, rect.x, rect.y, rect.width, rect.height,
				image ?? "-", string.IsNullOrEmpty(text) ? "" : " " + text);
		}
	}
}
