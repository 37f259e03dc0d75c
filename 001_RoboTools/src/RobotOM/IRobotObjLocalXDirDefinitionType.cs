using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    /// <summary>
    /// I_OLXDDT_UNDEFINED (0) means no local X direction is set.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("f3a37bd0-aa2d-11d2-9844-0080c86be4df", "RobotOM.IRobotObjLocalXDirDefinitionType")]
    public enum IRobotObjLocalXDirDefinitionType
    {
        
        I_OLXDDT_UNDEFINED = 0,
        
        I_OLXDDT_CARTESIAN = 1,
        
        I_OLXDDT_POLAR = 2,
    }
}
