/// <summary>
/// Lists seven touch, movement and camera control states; the enum holds no logic.
/// </summary>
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
