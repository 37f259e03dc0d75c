using RoboTools.Model;

namespace RoboTools.Model
{
    /// <summary>
    /// Selection modes passed to the selection call to choose which kind of model object is read:
    /// nodes, bars, contours or panels.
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
