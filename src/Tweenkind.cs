/// <summary>
/// What TweenUGUI moves: its position, anchored position, local scale, local position, rotation
/// or local rotation.
/// </summary>
public enum Tweenkind
{
    Transform,
    RectTransform,
    LocalScale,
    LocalPostion,
    Rotation,
    LocalRotation
}
