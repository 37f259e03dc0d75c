/*
 * Integer codes that pick the label category that IRobotObjObject.SetLabel and GetLabel work on;
 * several names share a value and are aliases, not separate categories.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    public enum IRobotLabelType
    {
        
        I_LT_NODE_SUPPORT = 0,
        
        I_LT_NODE_RELEASE = 1,
        
        I_LT_NODE_COMPATIBILITY = 2,
        
        I_LT_BAR_SECTION = 3,
        
        I_LT_BAR_RELEASE = 4,
        
        I_LT_BAR_OFFSET = 5,
        
        I_LT_BAR_CABLE = 6,
        
        I_LT_BAREND_BRACKET = 7,
        
        I_LT_BAR_MATERIAL = 8,
        
        I_LT_EDGE_SUPPORT = 10,
        
        I_LT_PANEL_THICKNESS = 11,
        
        I_LT_PANEL_REINFORCEMENT = 12,
        
        I_LT_UNKNOWN = -1,
        
        /// <summary>
        /// I_LT_SUPPORT equals I_LT_NODE_SUPPORT (0), and I_LT_MATERIAL equals I_LT_BAR_MATERIAL
        /// (8), so a switch can list only one name of each pair, and ToString on 0 may print either
        /// name.
        /// </summary>
        I_LT_SUPPORT = 0,
        
        I_LT_MATERIAL = 8,
        
        I_LT_LINEAR_RELEASE = 13,
        
        I_LT_BAR_ELASTIC_GROUND = 14,
        
        I_LT_NODE_RIGID_LINK = 15,
        
        I_LT_MEMBER_TYPE = 16,
        
        I_LT_VEHICLE = 17,
        
        I_LT_SOLID_PROPERTIES = 18,
        
        I_LT_BAR_GEO_IMPERFECTIONS = 19,
        
        I_LT_BAR_NONLINEAR_HINGE = 20,
        
        I_LT_CLADDING = 21,
        
        I_LT_PANEL_CALC_MODEL = 22,
        
        I_LT_MEMBER_REINFORCEMENT_PARAMS = 25,
        
        /// <summary>
        /// I_LT_COUNT is one above the highest listed value, 25, so an array of that length covers
        /// every non-negative code, but I_LT_UNKNOWN (-1) falls outside it.
        /// </summary>
        I_LT_COUNT = 26,
    }
}
