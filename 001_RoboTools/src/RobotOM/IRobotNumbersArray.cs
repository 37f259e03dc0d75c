/*
 * An integer array on the server, filled through SetSize, which takes an element count, and Set,
 * which stores one value at an index.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("419B03C4-B850-11D3-B7AB-0050DA76755E")]
    public interface IRobotNumbersArray
    {
        
        [System.Runtime.InteropServices.DispId(1610743809)]
        void SetSize([In()] int Count);
        
        [System.Runtime.InteropServices.DispId(1610743811)]
        void Set([In()] int idx, [In()] int val);
    }
}
