/*
 * Serializable three-way setting: Auto (0), On (1) or Off (2).
 */
using System;
[Serializable]
public enum HDRBloomMode {
	Auto = 0,
	On = 1,
	Off = 2,
}
