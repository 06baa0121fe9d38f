using UnityEngine;

/// <summary>
/// Text and font sizes for the level HUD.
/// </summary>
public class TimerFormat {
	
	/// <summary>
	/// Minutes and seconds as "mm:ss". Example: 159 gives "02:39".
	/// </summary>
	public static string FormatTime (int seconds) {
		return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
	}
	
	/// <summary>
	/// Scales a font size given for an 800-wide layout to the current screen, as gui_script's GetWidth
	/// does. Example: 22 on a 1600-wide screen gives 44.
	/// </summary>
	public static int getFontSize (int size) {
		float temp = (size * 100)/800f;
		return (int)(((Screen.width * (temp))/100));
	}
}
