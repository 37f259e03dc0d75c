using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    /// <summary>
    /// I_RQRT_MORE_AVAILABLE means the query returned only part of the results, so query again
    /// until I_RQRT_DONE.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("f3a37bd0-aa2d-11d2-9844-0080c86be4df", "RobotOM.IRobotResultQueryReturnType")]
    public enum IRobotResultQueryReturnType
    {
        
        I_RQRT_DONE = 1,
        
        I_RQRT_MORE_AVAILABLE = 2,
    }
}
