using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    /// <summary>
    /// Values are not contiguous (3 is absent), so do not assume a dense range.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("f3a37bd0-aa2d-11d2-9844-0080c86be4df", "RobotOM.IRobotObjectStructuralType")]
    public enum IRobotObjectStructuralType
    {
        
        I_OST_UNDEFINED = 0,
        
        I_OST_BEAM = 1,
        
        I_OST_COLUMN = 2,
        
        I_OST_SLAB = 4,
        
        I_OST_WALL = 5,
    }
}
