/*
 * Declares two COM interfaces. The first is a bar data object, extending IRobotDataObject, with
 * writable start and end node numbers, a label lookup by label type and a local-axes matrix. The
 * second is a read-only set of six force values. Each member is tied to a dispatch id.
 */
using System.Runtime.InteropServices;

namespace RobotOM
{
    [ComImport, Guid("97185C20-BC4A-11D2-9854-0080C86BE4DF")]
    public interface IRobotBar : IRobotDataObject
    {
        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotLabel GetLabel([In] IRobotLabelType lab_type);

        [DispId(1610809344)]
        int StartNode
        {
            [DispId(1610809344)]
            get;
            [DispId(1610809344)]
            [param: In]
            set;
        }

        [DispId(1610809346)]
        int EndNode
        {
            [DispId(1610809346)]
            get;
            [DispId(1610809346)]
            [param: In]
            set;
        }

        /// <summary>
        /// The 3×3 matrix comes back as nine out values in the order of the parameter names, _m00
        /// through _m22, so callers must supply nine variables for one call.
        /// </summary>
        [DispId(1610809375)]
        void GetLocalMtx(out double _m00, out double _m01, out double _m02, out double _m10, out double _m11, out double _m12, out double _m20, out double _m21, out double _m22);
    }

    [ComImport, Guid("1B0E6EE2-D30F-11D2-9871-0080C86BE4DF")]
    public interface IRobotBarForceData
    {
        /// <summary>
        /// The axial force, then the two shears and the three moments, in the bar's local axes.
        /// </summary>
        double FX
        {
            [DispId(1610743808)]
            get;
        }

        double FY
        {
            [DispId(1610743809)]
            get;
        }

        double FZ
        {
            [DispId(1610743810)]
            get;
        }

        double MX
        {
            [DispId(1610743811)]
            get;
        }

        double MY
        {
            [DispId(1610743812)]
            get;
        }

        double MZ
        {
            [DispId(1610743813)]
            get;
        }
    }
}
