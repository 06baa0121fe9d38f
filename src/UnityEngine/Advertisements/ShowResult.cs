/*
 * Names the three outcomes an ad showing can end with: failed, skipped, finished.
 */
namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}
}
