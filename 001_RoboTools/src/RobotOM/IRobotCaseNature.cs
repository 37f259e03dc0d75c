using System.Runtime.InteropServices;

namespace RobotOM
{
    [TypeIdentifier("f3a37bd0-aa2d-11d2-9844-0080c86be4df", "RobotOM.IRobotCaseNature")]
    public enum IRobotCaseNature
    {
        /// <summary>
        /// Values go from 0 to 6; SEISMIC has no counterpart in the add-in's nature enum.
        /// </summary>
        I_CN_PERMANENT,
        I_CN_EXPLOATATION,
        I_CN_WIND,
        I_CN_SNOW,
        I_CN_TEMPERATURE,
        I_CN_ACCIDENTAL,
        I_CN_SEISMIC
    }
}
