namespace CommonControls.Communication
{
    /// <summary>
    /// Standalone is the only value, so it is also the default, 0.
    /// </summary>
    public enum StartupType
    {
        Standalone
    }
}
