/*
 * Declares the COM interface for a load case, with a writable number and a read-only type. It also
 * declares an enumeration of analysis kinds. Those values are set by hand, some of them negative,
 * and are not in numeric order.
 */
using System.Runtime.InteropServices;

namespace RobotOM
{
    [ComImport, Guid("2D556A40-CD92-11D2-986B-0080C86BE4DF")]
    public interface IRobotCase
    {
        [DispId(1610743808)]
        int Number
        {
            [DispId(1610743808)]
            get;
            [DispId(1610743808)]
            [param: In]
            set;
        }

        [DispId(1610743810)]
        IRobotCaseType Type { get; }
    }

    public enum IRobotCaseAnalizeType
    {
        I_CAT_COMB_NONLINEAR_INCREMENTAL = -5,
        I_CAT_COMB_BUCKLING = -4,
        I_CAT_COMB_NONLINEAR_BUCKLING = -3,
        I_CAT_COMB_INCREMENTAL = -2,
        I_CAT_COMB_NONLINEAR = -1,
        I_CAT_COMB = 0,
        I_CAT_STATIC_LINEAR = 1,
        I_CAT_STATIC_NONLINEAR = 2,
        I_CAT_STATIC_INCREMENTAL = 3,
        I_CAT_STATIC_FLAMBEMENT = 4,
        I_CAT_STATIC_LINEAR_AUXILIARY = 5,
        I_CAT_STATIC_NONLINEAR_INCREMENTAL = 6,
        I_CAT_STATIC_NONLINEAR_FLAMBEMENT = 7,
        I_CAT_STATIC_NONLINEAR_MODAL = 8,
        I_CAT_DYNAMIC_MODAL = 11,
        I_CAT_DYNAMIC_SPECTRAL = 12,
        I_CAT_DYNAMIC_SEISMIC = 13,
        I_CAT_DYNAMIC_HARMONIC = 14,
        I_CAT_TEMPORAR = 20,
        I_CAT_MOBILE_MAIN = 30,
        I_CAT_MOBILE_DERIVED = 31,
        I_CAT_NULL = 99,
        I_CAT_COMB_CODE = -12,
        /// <summary>
        /// This equals I_CAT_STATIC_FLAMBEMENT (4), and the values 7, 8 and 20 likewise each carry
        /// two names. Enum.ToString on such a value may give either name, and a switch cannot list
        /// both names as separate cases.
        /// </summary>
        I_CAT_STATIC_BUCKLING = 4,
        I_CAT_STATIC_NONLINEAR_BUCKLING = 7,
        I_CAT_DYNAMIC_NONLINEAR_MODAL_WITH_STATIC_FORCE = 8,
        I_CAT_TIME_HISTORY = 20,
        I_CAT_PUSH_OVER = 25,
        I_CAT_DYNAMIC_FRF = 15,
        I_CAT_DYNAMIC_FOOTFALL = 16,
        I_CAT_STATIC_ELF_SEISMIC = 9
    }
}
