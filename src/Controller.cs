/*
 * Declares enums naming three axes and seven control phases; nothing shown here switches on them.
 */
using System;
using UnityEngine;

[System.Serializable]
public enum ConstraintAxis
{
	X,
	Y,
	Z
}

[System.Serializable]
public enum ControlState
{
	WaitingForFirstTouch,
	WaitingForSecondTouch,
	MovingCharacter,
	WaitingForMovement,
	ZoomingCamera,
	RotatingCamera,
	WaitingForNoFingers
}
