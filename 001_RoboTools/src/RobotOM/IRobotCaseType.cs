/*
 * Enumerates four case types, from simple at 0 to mobile at 3.
 */
using System.Runtime.InteropServices;

namespace RobotOM
{
    public enum IRobotCaseType
    {
        I_CT_SIMPLE,
        I_CT_COMBINATION,
        I_CT_CODE_COMBINATION,
        I_CT_MOBILE
    }
}
