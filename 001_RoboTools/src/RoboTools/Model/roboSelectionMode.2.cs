namespace RoboTools.Model
{
    /// <summary>
    /// Selection modes carry Polish names, which stay as written.
    /// </summary>
    public enum roboSelectionMode
    {
        wezly,
        prety,
        panele,
        obiekty,
        geometria,
        obciazenia,
        kontury
    }
}
