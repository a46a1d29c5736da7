namespace SolmeTix
{
    /// <summary>
    /// Ordered from least to most available; IsVisible compares against it.
    /// </summary>
    public enum FrameState
    {
        Disabled,
        Foreground,
        Active,
    }
}
