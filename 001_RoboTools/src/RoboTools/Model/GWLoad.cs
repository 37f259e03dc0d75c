using System.Collections.Generic;

namespace RoboTools.Model
{
    /// <summary>
    /// Load line of a wall or column on a level: its plan edge (Start, End), the wall normal in
    /// plan, one LineLoads entry per load case, and the number of the bar written for it.
    /// </summary>
    public class GWLoad
    {
        public SNode Start = new SNode();
        public SNode End = new SNode();
        public FNode normal = new FNode();
        public List<LineLoads> Loads = new List<LineLoads>();
        public int elementNr;
    }

    /// <summary>
    /// One load case on a load line: lcnr is the case number, nyy the axial, myy the moment and vzz
    /// the shear value per unit length.
    /// </summary>
    public class LineLoads
    {
        public int lcnr;
        public double nyy;
        public double myy;
        public double vzz;
    }
}
