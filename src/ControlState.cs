/*
 * Lists the stages a touch-driven controller can be in, one at a time.
 */
using UnityEngine;

public enum ControlState {
	WaitingForFirstTouch,
			
	WaitingForSecondTouch,
			
	MovingCharacter,
			
	WaitingForMovement,
			
	ZoomingCamera,
			
	RotatingCamera,
			
	WaitingForNoFingers
}
