using System.Runtime.InteropServices;

namespace RobotOM
{
    [TypeIdentifier("f3a37bd0-aa2d-11d2-9844-0080c86be4df", "RobotOM.IRobotFeResultSmoothing")]
    public enum IRobotFeResultSmoothing
    {
        /// <summary>
        /// Starts at 0, which means no smoothing.
        /// </summary>
        I_FRS_NO_SMOOTHING,
        I_FRS_GLOBAL_SMOOTHING,
        I_FRS_SMOOTHING_WITHIN_A_PANEL,
        I_FRS_SMOOTHING_ACCORDING_TO_SELECTION,
        I_FRS_IN_ELEMENT_CENTER
    }
}
