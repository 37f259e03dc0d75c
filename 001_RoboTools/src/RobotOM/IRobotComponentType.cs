/*
 * Enumerates the component kinds. The first block counts up from 1 with no explicit values,
 * reaching 19 at I_CT_EMITTER. The members after it are numbered by hand and are not in numeric
 * order: the joint loads sit at 201 to 211, while the later members run from 29 to 57.
 */
using System.Runtime.InteropServices;

namespace RobotOM
{
    public enum IRobotComponentType
    {
        I_CT_VALUES_ARRAY = 1,
        I_CT_NUMBERS_ARRAY,
        I_CT_NAMES_ARRAY,
        I_CT_OBJECTS_ARRAY,
        I_CT_GEO_POINT_2D,
        I_CT_GEO_POINT_3D,
        I_CT_GEO_CURVE_DIV,
        I_CT_GEO_SEGMENT,
        I_CT_GEO_SEGMENT_LINE,
        I_CT_GEO_SEGMENT_ARC,
        I_CT_GEO_OBJECT,
        I_CT_GEO_POLYLINE,
        I_CT_GEO_CONTOUR,
        I_CT_GEO_ARC,
        I_CT_GEO_CIRCLE,
        I_CT_GEO_SEGMENT_COLLECTION,
        I_CT_GEO_POINT_3D_COLLECTION,
        I_CT_GEO_LAYER,
        /// <summary>
        /// This gets 19 by counting on from I_CT_VALUES_ARRAY at 1, so inserting a member anywhere
        /// above it renumbers every implicit member below the insertion.
        /// </summary>
        I_CT_EMITTER,
        I_CT_JOINT_LOAD = 201,
        I_CT_JOINT_KNEE_LOAD = 202,
        I_CT_JOINT_ANGLE_LOAD = 203,
        I_CT_JOINT_TUBE_LOAD = 204,
        I_CT_JOINT_PINNED_LOAD = 205,
        I_CT_JOINT_FIXED_LOAD = 206,
        I_CT_JOINT_GUSSET_SIMPLE_LOAD = 207,
        I_CT_JOINT_GUSSET_CROSS_LOAD = 208,
        I_CT_JOINT_GUSSET_FLANGE_LOAD = 209,
        I_CT_JOINT_BEAM_GIRDER_LOAD = 210,
        I_CT_JOINT_CONCRETED_LOAD = 211,
        /// <summary>
        /// Explicit numbering resumes at 29, leaving 20 to 28 unassigned. A member added right
        /// after I_CT_EMITTER without a number would take 20.
        /// </summary>
        I_CT_MODIF_EXTRUSION = 29,
        I_CT_MODIF_LATHE = 30,
        I_CT_MODIF_PYRAMID = 31,
        I_CT_OPER_TRANSLATION = 32,
        I_CT_OPER_SCALING = 33,
        I_CT_OPER_ROTATION = 34,
        I_CT_OPER_MESHING = 35,
        I_CT_SPECTRAL_ANALYSIS_POINTS_COLLECTION = 36,
        I_CT_SPECTRAL_ANALYSIS_SPECTRUM = 37,
        I_CT_CASE_ANALYSIS_MODES_FILTER = 38,
        I_CT_FE_RESULT_PARAMS = 39,
        I_CT_RTF_VIEW = 40,
        I_CT_POINTS_ARRAY = 41,
        I_CT_EXTREME_PARAMS = 42,
        I_CT_STRUCTURE_GEO_ANALYSER = 43,
        I_CT_FE_EXTREME_PARAMS = 44,
        I_CT_FE_MULTI_RESULT_TYPE = 45,
        I_CT_SW_STRUCT3D_GEN_PARAMS = 46,
        I_CT_SW_STRUCT3D_PURLIN_GEN_PARAMS = 47,
        I_CT_SW_STRUCT3D = 48,
        I_CT_SW_STRUCT3D_FRAME = 49,
        I_CT_SW_STRUCT3D_ELEMENT = 50,
        I_CT_VIEW_SCREEN_CAPTURE_PARAMS = 51,
        I_CT_HTML_VIEW = 52,
        I_CT_STRUCTURE_MERGE_DATA = 53,
        I_CT_NUMBERS_DICTIONARY = 54,
        I_CT_TABLE_SCREEN_CAPTURE_PARAMS = 55,
        I_CT_PARAM_DEF = 56,
        I_CT_RESULT_QUERY_PARAMS = 57
    }
}
