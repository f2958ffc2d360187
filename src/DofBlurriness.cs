/*
 * Serializable blurriness levels with explicit, non-sequential values 1, 2 and 4.
 */
using System;
[Serializable]
public enum DofBlurriness {
	Low = 1,
	High = 2,
	VeryHigh = 4,
}
