/*
 * Values for IRobotObjObject.StructuralType; the codes are sparse, so casting 3 gives a value with
 * no name.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    public enum IRobotObjectStructuralType
    {
        
        I_OST_UNDEFINED = 0,
        
        I_OST_BEAM = 1,
        
        I_OST_COLUMN = 2,
        
        I_OST_SLAB = 4,
        
        I_OST_WALL = 5,
    }
}
