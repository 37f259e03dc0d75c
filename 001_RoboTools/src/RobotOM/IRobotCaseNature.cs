/*
 * Enumerates seven case natures, numbered 0 to 6 in declared order.
 */
using System.Runtime.InteropServices;

namespace RobotOM
{
    public enum IRobotCaseNature
    {
        I_CN_PERMANENT,
        I_CN_EXPLOATATION,
        I_CN_WIND,
        I_CN_SNOW,
        I_CN_TEMPERATURE,
        I_CN_ACCIDENTAL,
        I_CN_SEISMIC
    }
}
