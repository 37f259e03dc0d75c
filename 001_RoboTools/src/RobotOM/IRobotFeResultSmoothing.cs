/*
 * Enumerates five result smoothing modes, from no smoothing at 0 to element center at 4.
 */
using System.Runtime.InteropServices;

namespace RobotOM
{
    public enum IRobotFeResultSmoothing
    {
        I_FRS_NO_SMOOTHING,
        I_FRS_GLOBAL_SMOOTHING,
        I_FRS_SMOOTHING_WITHIN_A_PANEL,
        I_FRS_SMOOTHING_ACCORDING_TO_SELECTION,
        I_FRS_IN_ELEMENT_CENTER
    }
}
