/*
 * Declares the early-bound COM interface for a point in three coordinates: each of X, Y and Z is a
 * read-write double property, and Set writes all three in one call.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    /// <summary>
    /// The GUID must match the server's interface exactly or the cast from
    /// the COM object fails.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("5A3594B2-B23D-11D3-9975-0080C86BE4DF")]
    public interface IRobotGeoPoint3D
    {
        
        double X
        {
            // The getter and setter share one DispId because COM treats a property's get and put
            // as one dispatch member, told apart by the kind of invoke.
            [System.Runtime.InteropServices.DispId(1610743808)]
            get;
            [System.Runtime.InteropServices.DispId(1610743808)]
            [param: In()]
            set;

        }

        double Y
        {
            [System.Runtime.InteropServices.DispId(1610743810)]
            get;
            [System.Runtime.InteropServices.DispId(1610743810)]
            [param: In()]
            set;

        }

        double Z
        {
            [System.Runtime.InteropServices.DispId(1610743812)]
            get;
            [System.Runtime.InteropServices.DispId(1610743812)]
            [param: In()]
            set;

        }
        
        /// <summary>
        /// Set passes all three coordinates in a single call into the server, where writing X, Y
        /// and Z separately takes three calls.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743815)]
        void Set([In()] double _x, [In()] double _y, [In()] double _z);
    }
}
