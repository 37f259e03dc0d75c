/*
 * Integer codes for model object kinds; the members are not declared in value order, and two
 * negative codes, -2 and -1, sit beside the non-negative ones.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    public enum IRobotObjectType
    {
        
        I_OT_NODE = 0,
        
        I_OT_BAR = 1,
        
        I_OT_PANEL = 4,
        
        I_OT_FINITE_ELEMENT = 5,
        
        I_OT_GEOMETRY = 6,
        
        I_OT_FAMILY = 3,
        
        I_OT_CASE = 2,
        
        I_OT_OBJECT = -2,
        
        I_OT_UNDEFINED = -1,
        
        I_OT_VOLUME = 7,
    }
}
