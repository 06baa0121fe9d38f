// Stand-in for the Unity engine: not Unity's code, only what this project's scripts, the example and the tests call.
// Nothing is shown or heard here; sources and animations keep what they were told to play.
using System;
using System.IO;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
		}
	}

	public class AudioClip : Object
	{
	}

	public class Font : Object
	{
	}

	public static class Resources
	{
		/// <summary>
		/// The asset at that path under the Resources folder next to the program, named after its file:
		/// a .png gives a Texture2D, a .wav an AudioClip, a .ttf a Font; null where there is none.
		/// </summary>
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			Object asset = null;
			if (File.Exists(file + ".png"))
				asset = new Texture2D(1, 1);
			else if (File.Exists(file + ".wav"))
				asset = new AudioClip();
			else if (File.Exists(file + ".ttf"))
				asset = new Font();
			if (asset != null)
				asset.name = Path.GetFileName(path);
			return asset;
		}
	}

	public class AudioSource : Component
	{
		/// <summary>The clip last played.</summary>
		public AudioClip clip { get; set; }

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			this.clip = clip;
			isPlaying = true;
		}
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1f;
	}

	public class Animation : Component
	{
		public WrapMode wrapMode { get; set; }

		/// <summary>The name of the clip it plays; not in Unity, where the clip shows on screen.</summary>
		public string playing { get; private set; }

		public bool Play(string animation)
		{
			return Play(animation, PlayMode.StopSameLayer);
		}

		public bool Play(string animation, PlayMode mode)
		{
			playing = animation;
			return true;
		}
	}

	public enum PlayMode
	{
		StopSameLayer = 0,
		StopAll = 4
	}

	public enum WrapMode
	{
		Default = 0,
		Once = 1
	}
}
