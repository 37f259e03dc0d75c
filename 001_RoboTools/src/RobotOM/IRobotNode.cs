/*
 * A model node with a read-only Number and X, Y and Z coordinates that can be read and written;
 * casting it to its base IRobotDataObject goes through QueryInterface on the same server object.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("BC4268D0-B46D-11D2-984A-0080C86BE4DF")]
    public interface IRobotNode : IRobotDataObject
    {
        
        int Number
        {
            [System.Runtime.InteropServices.DispId(1610743808)]
            get;

        }

        double X
        {
            // Early-bound calls use slots in declaration order, so keep X, Y and Z after Number
            // and in this order; the DispIds matter only for late-bound access.
            [System.Runtime.InteropServices.DispId(1610809344)]
            get;
            [System.Runtime.InteropServices.DispId(1610809344)]
            [param: In()]
            set;

        }

        double Y
        {
            [System.Runtime.InteropServices.DispId(1610809346)]
            get;
            [System.Runtime.InteropServices.DispId(1610809346)]
            [param: In()]
            set;

        }

        double Z
        {
            [System.Runtime.InteropServices.DispId(1610809348)]
            get;
            [System.Runtime.InteropServices.DispId(1610809348)]
            [param: In()]
            set;

        }

    }
}
