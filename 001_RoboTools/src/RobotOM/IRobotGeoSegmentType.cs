using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    /// <summary>
    /// Values come from the COM type library; a segment of type I_GST_NONE carries no geometry
    /// kind.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("f3a37bd0-aa2d-11d2-9844-0080c86be4df", "RobotOM.IRobotGeoSegmentType")]
    public enum IRobotGeoSegmentType
    {
        
        I_GST_NONE = 0,
        
        I_GST_LINE = 1,
        
        I_GST_ARC = 2,
    }
}
