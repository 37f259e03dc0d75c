/*
 * An open project on the server: it hands out the structure, the view manager, the preferences and
 * the axis grid manager as interface objects, reports its file name and an IsActive flag, and
 * offers a Refresh call.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("6D348833-EFBF-11D1-9783-0080C86BE4DF")]
    public interface IRobotProject
    {
        
        RobotViewMngr ViewMngr
        {
            [System.Runtime.InteropServices.DispId(1610743814)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

        }

        RobotStructure Structure
        {
            [System.Runtime.InteropServices.DispId(1610743816)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

        }

        string FileName
        {
            [System.Runtime.InteropServices.DispId(1610743818)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

        }

        /// <summary>
        /// IsActive is declared as int, and C# won't convert an int to bool, so test it with != 0.
        /// </summary>
        int IsActive
        {
            [System.Runtime.InteropServices.DispId(1610743826)]
            get;

        }

        RobotProjectPreferences Preferences
        {
            [System.Runtime.InteropServices.DispId(1610743829)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

        }

        RobotStructuralAxisGridMngr AxisMngr
        {
            [System.Runtime.InteropServices.DispId(1610743836)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

        }

        void Refresh();

    }
}
