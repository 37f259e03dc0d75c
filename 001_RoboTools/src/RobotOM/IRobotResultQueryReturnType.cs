/*
 * Two status codes for a result query, done or more available; no member has the value 0.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    public enum IRobotResultQueryReturnType
    {
        
        I_RQRT_DONE = 1,
        
        I_RQRT_MORE_AVAILABLE = 2,
    }
}
