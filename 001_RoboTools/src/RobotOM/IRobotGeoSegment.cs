/*
 * Describes one geometry segment to the runtime: Type reports its kind as an IRobotGeoSegmentType,
 * and P1 exposes a point object that can be read or replaced.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("3E306731-C804-11D3-B7B9-0050DA76755E")]
    public interface IRobotGeoSegment
    {
        
        IRobotGeoSegmentType Type
        {
            [System.Runtime.InteropServices.DispId(1610743808)]
            get;

        }

        RobotGeoPoint3D P1
        {
            // MarshalAs Interface makes the point cross as a COM interface pointer on both the get
            // and the set.
            [System.Runtime.InteropServices.DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [System.Runtime.InteropServices.DispId(1610743809)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;

        }

    }
}
