/*
 * Serializable two-way choice, Basic (0) or Complex (1).
 */
using System;
[Serializable]
public enum TweakMode34 {
	Basic = 0,
	Complex = 1,
}
