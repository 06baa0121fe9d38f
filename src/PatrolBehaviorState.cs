/// <summary>
/// Names the two phases of a patrol: moving to a point, or waiting.
/// </summary>
public enum PatrolBehaviorState {
	MovingToNextPatrolPoint,
	
	WaitingForNextMove
}
