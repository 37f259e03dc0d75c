/*
 * Integer codes for kinds of geometry object exchanged with the COM model; the values are sparse,
 * so casting an arbitrary integer can yield a value with no name.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    public enum IRobotGeoObjectType
    {
        
        I_GOT_NONE = 0,
        
        I_GOT_POLYLINE = 1,
        
        I_GOT_CONTOUR = 2,
        
        I_GOT_ARC = 4,
        
        I_GOT_CIRCLE = 7,
        
        I_GOT_INTERSECTION = 100,
    }
}
