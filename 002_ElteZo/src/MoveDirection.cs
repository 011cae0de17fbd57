/// <summary>
/// Which way a drag went in ScrollMoveCenter.
/// </summary>
public enum MoveDirection
{
    left,
    right,
    up,
    down
}
