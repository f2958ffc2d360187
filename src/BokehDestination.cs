/*
 * Serializable choice of Background (1), Foreground (2) or both (3); there is no zero member.
 */
using System;
[Serializable]
public enum BokehDestination {
	Background = 1,
	Foreground = 2,
	BackgroundAndForeground = 3,
}
