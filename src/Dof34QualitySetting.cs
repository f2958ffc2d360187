/*
 * Serializable choice of OnlyBackground (1) or BackgroundAndForeground (2); there is no zero
 * member.
 */
using System;
[Serializable]
public enum Dof34QualitySetting {
	OnlyBackground = 1,
	BackgroundAndForeground = 2,
}
