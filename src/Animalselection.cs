using UnityEngine;

/// <summary>
/// Each item in this enum corresponds to a unique character selection.
/// </summary>
public enum Animalselection {
	/// <summary>
	/// Order sets each value's integer, so reordering changes stored selections.
	/// </summary>
	elephant,
	stag,
	loin,
	wolf
}
