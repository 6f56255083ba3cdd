/// <summary>
/// Names three rotation modes: both mouse axes, only X, or only Y.
/// </summary>
public enum RotationAxes
{
    MouseXAndY = 0,
    MouseX = 1,
    MouseY = 2,
}
