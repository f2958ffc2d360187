/*
 * Serializable two-way choice, Simple (0) or Advanced (1).
 */
using System;
[Serializable]
public enum ColorCorrectionMode {
	Simple = 0,
	Advanced = 1,
}
