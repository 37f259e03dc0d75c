using System.Runtime.InteropServices;

namespace RobotOM
{
    [TypeIdentifier("f3a37bd0-aa2d-11d2-9844-0080c86be4df", "RobotOM.IRobotCaseType")]
    public enum IRobotCaseType
    {
        /// <summary>
        /// Starts at 0; combinations count as I_CT_COMBINATION.
        /// </summary>
        I_CT_SIMPLE,
        I_CT_COMBINATION,
        I_CT_CODE_COMBINATION,
        I_CT_MOBILE
    }
}
