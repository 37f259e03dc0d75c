using System.Runtime.InteropServices;

namespace RobotOM
{
    [TypeIdentifier("f3a37bd0-aa2d-11d2-9844-0080c86be4df", "RobotOM.IRobotFeLayerType")]
    public enum IRobotFeLayerType
    {
        /// <summary>
        /// Numbering starts at 1.
        /// </summary>
        I_FLT_UPPER = 1,
        I_FLT_MIDDLE,
        I_FLT_LOWER,
        I_FLT_ARBITRARY
    }
}
