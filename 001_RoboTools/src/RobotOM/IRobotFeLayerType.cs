/*
 * Enumerates four layer kinds, numbered 1 to 4 from upper.
 */
using System.Runtime.InteropServices;

namespace RobotOM
{
    public enum IRobotFeLayerType
    {
        I_FLT_UPPER = 1,
        I_FLT_MIDDLE,
        I_FLT_LOWER,
        I_FLT_ARBITRARY
    }
}
