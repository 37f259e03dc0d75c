/*
 * A list of names on the server: Count gives the number of entries, and GetName returns one entry
 * by index as a string marshalled from a BSTR.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("6728D546-E5C1-4020-878A-C8610F67205D")]
    public interface IRobotMaterialQuantitySurvey
    {
        
        int Count
        {
            [System.Runtime.InteropServices.DispId(1610743808)]
            get;

        }
        
        [System.Runtime.InteropServices.DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetName([In()] int _idx);
    }
}
