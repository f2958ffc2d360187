/*
 * Serializable choice between Screen (0) and Add (1) blending.
 */
using System;
[Serializable]
public enum ShaftsScreenBlendMode {
	Screen = 0,
	Add = 1,
}
