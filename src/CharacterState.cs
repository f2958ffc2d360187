/*
 * Serializable movement states, from Idle (0) through Jumping (4), five in all.
 */
using System;
[Serializable]
public enum CharacterState {
	Idle = 0,
	Walking = 1,
	Trotting = 2,
	Running = 3,
	Jumping = 4,
}
