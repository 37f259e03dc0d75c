/*
 * An indexed string array: read Count, then call Get with an index to fetch each name, which
 * arrives marshalled from a BSTR.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("419B03C1-B850-11D3-B7AB-0050DA76755E")]
    public interface IRobotNamesArray
    {
        
        int Count
        {
            [System.Runtime.InteropServices.DispId(1610743808)]
            get;

        }
        
        [System.Runtime.InteropServices.DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Get([In()] int idx);
    }
}
