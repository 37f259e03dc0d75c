/*
 * Integer codes for load record kinds, passed to IRobotLoadRecordMngr.Create and read back from
 * IRobotLoadRecord.Type; the values are not declared in order, and some names are aliases.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    public enum IRobotLoadRecordType
    {
        
        I_LRT_NODE_FORCE = 0,
        
        I_LRT_NODE_DISPLACEMENT = 1,
        
        I_LRT_BAR_DILATATION = 2,
        
        I_LRT_BAR_FORCE_CONCENTRATED = 3,
        
        I_LRT_BAR_MOMENT_DISTRIBUTED = 4,
        
        I_LRT_BAR_UNIFORM = 5,
        
        I_LRT_BAR_TRAPEZOIDALE = 6,
        
        I_LRT_BAR_DEAD = 7,
        
        I_LRT_BAR_THERMAL = 8,
        
        /// <summary>
        /// I_LRT_LINEAR (21) is declared before I_LRT_LINEAR_3D (19), and Enum.GetValues returns
        /// values sorted by value, so iteration order differs from this listing.
        /// </summary>
        I_LRT_LINEAR = 21,
        
        I_LRT_LINEAR_3D = 19,
        
        I_LRT_NODE_AUXILIARY = 20,
        
        I_LRT_POINT_AUXILIARY = 23,
        
        I_LRT_IN_3_POINTS = 22,
        
        I_LRT_PRESSURE = 24,
        
        I_LRT_THERMAL_IN_3_POINTS = 25,
        
        I_LRT_IN_CONTOUR = 28,
        
        I_LRT_NODE_FORCE_MASS = 30,
        
        I_LRT_BAR_FORCE_CONCENTRATED_MASS = 33,
        
        I_LRT_BAR_UNIFORM_MASS = 35,
        
        I_LRT_BAR_TRAPEZOIDALE_MASS = 36,
        
        I_LRT_MASS_ACTIVATION = 39,
        
        I_LRT_SPECTRUM_VALUE = 40,
        
        I_LRT_UNIFORM = 26,
        
        /// <summary>
        /// I_LRT_THERMAL, I_LRT_DEAD and I_LRT_NODE_FORCE_IN_POINT repeat the values of
        /// I_LRT_BAR_THERMAL (8), I_LRT_BAR_DEAD (7) and I_LRT_POINT_AUXILIARY (23), so a switch
        /// can hold only one name from each pair.
        /// </summary>
        I_LRT_THERMAL = 8,
        
        I_LRT_NODE_FORCE_IN_POINT = 23,
        
        I_LRT_LINEAR_ON_EDGES = 69,
        
        I_LRT_DEAD = 7,
        
        I_LRT_SURFACE_ON_OBJECT = 70,
        
        I_LRT_MOBILE_POINT_FORCE = 53,
        
        I_LRT_MOBILE_DISTRIBUTED = 55,
    }
}
