using RoboTools.Model;

namespace RoboTools.Model
{
    /// <summary>
    /// Selection modes passed to the selection call to choose which kind of model object is read:
    /// nodes, bars, contours or panels.
    /// </summary>
    public enum roboSelectionMode { wezly, prety, kontury, panele }
}
