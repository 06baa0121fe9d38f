/*
 * Ranks water quality on three levels, from Low at 0 up to High at 2.
 */
using UnityEngine;

public enum WaterQuality
{
	High = 2,
	Medium = 1,
	Low = 0
}
