/*
 * Base node with a number, selection and calculation flags, and a 3D position exposed both as the
 * Point3D Wsp and as its three coordinates; CompareTo sorts nodes by number.
 */
using System;
using System.Windows.Media.Media3D;

namespace RoboTools.Model
{
    public class GConstructionNode : IComparable
    {
        private int _nr;
         public int ind;
        public System.Boolean bSelected;
        public System.Boolean  IsCalc;
        
        public int nr
        {
            get
            {
                return _nr;
            }

            set
            {
                _nr = value;
            }
        }
        /// <summary>
        /// Point3D is a struct, so this stays a field: the WspX/WspY/WspZ setters change it in
        /// place.
        /// </summary>
        public Point3D Wsp = new Point3D();
        public double WspX
        {
            get
            {
                return Wsp.X;
            }

            set
            {
                Wsp.X = value;
            }
        }

        public double WspY
        {
            get
            {
                return Wsp.Y;
            }

            set
            {
                Wsp.Y = value;
            }
        }


        public double WspZ
        {
            get
            {
                return Wsp.Z;
            }

            set
            {
                Wsp.Z = value;
            }
        }
        public GConstructionNode()
        { }


        /// <summary>
        /// Leaves Wsp at the origin (0, 0, 0).
        /// </summary>
        public GConstructionNode(int nr)
        {
            this.nr = nr;
        }


        public GConstructionNode(int nr, double X, double Y,double Z)
        {
            this.nr = nr;
            Wsp.X = X;
            Wsp.Y = Y;
            Wsp.Z = Z;
        }


        /// <summary>
        /// Orders by nr only, so nodes with equal numbers compare as 0. Any non-node argument, null
        /// included, throws ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is GConstructionNode)
            {
                GConstructionNode Temp = (GConstructionNode)obj;
                return this.nr.CompareTo(Temp.nr);

            }
            else throw new ArgumentException("object is not GConstruction");
        }
    }
}
