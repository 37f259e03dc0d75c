/*
 * Describes an element with a panel number and four node indices; CompareTo orders elements by
 * panel_num, so sorting groups them by panel.
 */
using System;
using RoboTools.Properties;

namespace RoboTools.Model
{

    public class GElement : IComparable
    {
        public int ileNodes;
        public int panel_num;
        public int[] Nodes;

        public int CompareTo(object obj)
        {
            if (obj is GElement)
            {
                GElement temp = (GElement)obj;
                return this.panel_num.CompareTo(temp.panel_num);
            }
            // Any argument that is not a GElement, null included, throws instead of being ordered.
            throw new ArgumentException(Resources.GElement_CompareTo_Object_is_not_a_Grid_);
        }

        public GElement(int panel_num)
        {
            ileNodes = 4;
            this.panel_num = panel_num;
            Nodes = new int[4];
        }
    }

}
