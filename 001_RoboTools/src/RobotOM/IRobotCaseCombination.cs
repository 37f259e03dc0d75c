/*
 * Declares a COM case combination that redeclares the base Number under the same dispatch id and
 * adds a Name string marshaled as a BSTR both ways.
 */
using System.Runtime.InteropServices;

namespace RobotOM
{
    [ComImport, Guid("2D556A43-CD92-11D2-986B-0080C86BE4DF")]
    public interface IRobotCaseCombination : IRobotCase
    {
        int Number
        {
            [DispId(1610743808)]
            get;
            [DispId(1610743808)]
            [param: In]
            set;
        }

        string Name
        {
            [DispId(1610743811)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1610743811)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
}
