// Stand-in for the Unity engine's UnityScript runtime: not Unity's code, only what this project's scripts call.
namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		/// <summary>The whole part of the number, cut toward zero.</summary>
		public static int parseInt(float value)
		{
			return (int)value;
		}
	}
}
