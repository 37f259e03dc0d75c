/*
 * Segment kinds reported by IRobotGeoSegment.Type: none, a straight line or an arc.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    public enum IRobotGeoSegmentType
    {
        
        I_GST_NONE = 0,
        
        I_GST_LINE = 1,
        
        I_GST_ARC = 2,
    }
}
