/*
 * Parameter ids passed as the first argument of IRobotResultQueryParams.SetParam to shape a result
 * query; the values run from 1 to 33 without gaps or aliases.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    public enum IRobotResultParamType
    {
        
        /// <summary>
        /// SetParam takes its value as a VARIANT, so the CLR type passed with each id sets the
        /// variant type the server receives: an int becomes VT_I4 and a double VT_R8.
        /// </summary>
        I_RPT_LOAD_CASE = 1,
        
        I_RPT_LOAD_CASE_CMPNT = 2,
        
        I_RPT_NODE = 3,
        
        I_RPT_BAR = 4,
        
        I_RPT_BAR_DIV_COUNT = 5,
        
        I_RPT_BAR_DIV_POINT = 6,
        
        I_RPT_BAR_RELATIVE_POINT = 7,
        
        I_RPT_MODE = 8,
        
        I_RPT_MODE_CMB = 9,
        
        I_RPT_PANEL = 10,
        
        I_RPT_ELEMENT = 11,
        
        I_RPT_LAYER = 12,
        
        I_RPT_LAYER_ARBITRARY_VALUE = 13,
        
        I_RPT_REINFORCE_CALC_METHOD = 14,
        
        I_RPT_REDUCED_CUT_POS = 15,
        
        I_RPT_STOREY = 16,
        
        I_RPT_CALC_POINT = 17,
        
        I_RPT_LINEAR_SUPPORTS = 18,
        
        I_RPT_DIR_X = 19,
        
        I_RPT_PANEL_PART = 20,
        
        I_RPT_MAX_BUFFER_SIZE = 21,
        
        I_RPT_MULTI_THREADS = 22,
        
        I_RPT_BUFFER_CHUNK_SIZE = 23,
        
        I_RPT_THREAD_COUNT = 24,
        
        I_RPT_DIR_X_DEFTYPE = 25,
        
        I_RPT_SMOOTHING = 26,
        
        I_RPT_ITERATE_LOAD_CASES = 27,
        
        I_RPT_BAR_ELEMENT = 28,
        
        I_RPT_BAR_ELEMENT_DIV_COUNT = 29,
        
        I_RPT_BAR_ELEMENT_DIV_POINT = 30,
        
        I_RPT_RESULT_POINT_COORDINATES = 31,
        
        I_RPT_BAR_ELEMENT_DIV_DISCONTINUITY = 32,
        
        I_RPT_BAR_ELEMENT_DIV_DISCONTINUITY_OFFSET = 33,
    }
}
