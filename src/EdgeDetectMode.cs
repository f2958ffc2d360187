/*
 * Serializable list of five edge detection modes, numbered 0 to 4.
 */
using System;
[Serializable]
public enum EdgeDetectMode {
	TriangleDepthNormals = 0,
	RobertsCrossDepthNormals = 1,
	SobelDepth = 2,
	SobelDepthThin = 3,
	TriangleLuminance = 4,
}
