/*
 * A selection of object numbers on the server: it can be filled from text with FromText or
 * AddText, grown one number at a time with AddOne, tested with Contains, counted, cleared and
 * turned back into text with ToText.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("B9E29FE3-AB0D-11D2-9845-0080C86BE4DF")]
    public interface IRobotSelection
    {
        
        [System.Runtime.InteropServices.DispId(1610743809)]
        void FromText([In(), MarshalAs(UnmanagedType.BStr)] string sel_text);
        
        [System.Runtime.InteropServices.DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToText();
        
        [System.Runtime.InteropServices.DispId(1610743811)]
        void Clear();

        int Count
        {
            [System.Runtime.InteropServices.DispId(1610743815)]
            get;

        }
        
        /// <summary>
        /// AddOne and Contains each handle one object number, so building a selection in a loop
        /// costs one server call per number, while a text list passed to AddText costs one call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743816)]
        void AddOne([In()] int _obj_num);
        
        [System.Runtime.InteropServices.DispId(1610743818)]
        bool Contains([In()] int _obj_num);
        
        [System.Runtime.InteropServices.DispId(1610743820)]
        void AddText([In(), MarshalAs(UnmanagedType.BStr)] string _sel_text);
    }
}
