using UnityEngine;

/// <summary>
/// The menu's sound switch as the level scripts read it: on when live_manue's sound button has set
/// the "sound" preference to 1.
/// </summary>
public class main_menu {
	public static bool soundbool {
		get { return PlayerPrefs.GetInt("sound") == 1; }
	}
}
