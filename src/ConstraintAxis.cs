/// <summary>
/// An enum that represents the three world axis.
/// </summary>
public enum ConstraintAxis
{
	// We use capital letters here because this enum coresponds to the names of the three world axis.
	X,
	/// <summary>
	/// Declaration order gives X=0, Y=1, Z=2.
	/// </summary>
	Y,
	Z
}
