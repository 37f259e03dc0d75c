/*
 * Declares a COM interface, bound by its GUID, for the running application. It exposes visibility
 * and interactivity flags, the project, window and component factory, the version string and a
 * user-control flag. Every accessor carries a dispatch id. The object getters marshal their
 * results as COM interfaces, and the version getter marshals as a BSTR.
 */
using System.Runtime.InteropServices;

namespace RobotOM
{
    [ComImport, Guid("F787078F-CDE5-11D1-8FF1-00A02447BAAE")]
    public interface IRobotApplication
    {
        /// <summary>
        /// Visible and Interactive are ints, not bools as UserControl is, and each shares one
        /// dispatch id between its get and set.
        /// </summary>
        [DispId(1)]
        int Visible
        {
            [DispId(1)]
            get;
            [DispId(1)]
            [param: In]
            set;
        }

        [DispId(1610743810)]
        int Interactive
        {
            [DispId(1610743810)]
            get;
            [DispId(1610743810)]
            [param: In]
            set;
        }

        RobotProject Project
        {
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        RobotWindow Window
        {
            [DispId(1610743815)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        RobotComponentFactory CmpntFactory
        {
            [DispId(1610743817)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        string ProgramVersion
        {
            [DispId(1610743819)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743820)]
        bool UserControl
        {
            [DispId(1610743820)]
            get;
            [DispId(1610743820)]
            [param: In]
            set;
        }
    }
}
