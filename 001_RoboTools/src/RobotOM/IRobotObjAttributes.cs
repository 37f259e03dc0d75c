/*
 * Object attributes on the server: integer Meshed and DirZ properties, and a local X direction
 * written by SetDirX and read by GetDirX as three doubles tagged with how they are defined.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("8BCE3160-C81D-11D3-B7B9-0050DA76755E")]
    public interface IRobotObjAttributes
    {
        
        int Meshed
        {
            [System.Runtime.InteropServices.DispId(1610743808)]
            get;
            [System.Runtime.InteropServices.DispId(1610743808)]
            [param: In()]
            set;

        }

        int DirZ
        {
            [System.Runtime.InteropServices.DispId(1610743810)]
            get;
            [System.Runtime.InteropServices.DispId(1610743810)]
            [param: In()]
            set;

        }
        
        [System.Runtime.InteropServices.DispId(1610743817)]
        void SetDirX([In()] IRobotObjLocalXDirDefinitionType def_type, [In()] double _x, [In()] double _y, [In()] double _z);
        
        /// <summary>
        /// GetDirX returns the definition type as its result and the three components through out
        /// parameters, mirroring the arguments of SetDirX.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743818)]
        IRobotObjLocalXDirDefinitionType GetDirX(out double _x, out double _y, out double _z);
    }
}
