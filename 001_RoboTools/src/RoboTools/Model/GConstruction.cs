using System.Collections.Generic;

namespace RoboTools.Model
{
    /// <summary>
    /// Bars of one construction; BarIndex gives a bar's position in Bars by its number, -1 if absent.
    /// </summary>
    public class GConstruction
    {
        public List<GBar> Bars = new List<GBar>();

        public int BarIndex(int barNr)
        {
            return Bars.FindIndex(bar => bar.nr == barNr);
        }
    }
}
