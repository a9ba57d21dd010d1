namespace TorbeRen.UIControls
{
    /// <summary>
    /// Side the text runs to in the Arc and Circle orientations.
    /// </summary>
    public enum Direction
    {
        Left = 0,
        Right
    }

    /// <summary>
    /// Arc and Circle place the characters one by one on a circle; Rotate turns the whole text.
    /// </summary>
    public enum Orientation
    {
        Circle = 0,
        Arc,
        Rotate
    }
}
