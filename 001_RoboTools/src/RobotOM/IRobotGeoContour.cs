/*
 * Declares two COM interfaces. The first is a geometric object exposing its type. The second is a
 * contour derived from it that takes segments through Add and returns them through Segments as an
 * untyped IRobotCollection. Each member is tied to a dispatch id.
 */
using System.Runtime.InteropServices;

namespace RobotOM
{
    [ComImport, Guid("3E306736-C804-11D3-B7B9-0050DA76755E")]
    public interface IRobotGeoContour : IRobotGeoObject
    {
        /// <summary>
        /// The callers call this once the segments are added; the segments stay.
        /// </summary>
        [DispId(1610743809)]
        void Initialize();

        IRobotCollection Segments
        {
            [DispId(1610809344)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809346)]
        void Add([In][MarshalAs(UnmanagedType.Interface)] RobotGeoSegment segment);
    }

    [ComImport, Guid("3E306734-C804-11D3-B7B9-0050DA76755E")]
    public interface IRobotGeoObject
    {
        IRobotGeoObjectType Type
        {
            [DispId(1610743808)]
            get;
        }
    }
}
