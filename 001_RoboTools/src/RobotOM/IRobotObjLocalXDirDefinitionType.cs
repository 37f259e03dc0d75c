/*
 * Tells SetDirX and GetDirX whether the local X direction is undefined, cartesian or polar.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    public enum IRobotObjLocalXDirDefinitionType
    {
        
        I_OLXDDT_UNDEFINED = 0,
        
        I_OLXDDT_CARTESIAN = 1,
        
        I_OLXDDT_POLAR = 2,
    }
}
