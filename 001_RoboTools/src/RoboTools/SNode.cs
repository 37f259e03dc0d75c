using System;
using System.Dynamic;
using RobotOM;
using Microsoft.CSharp.RuntimeBinder;
using System.Windows.Media.Media3D;

namespace RoboTools
{
    /// <summary>
    /// Obiekt w i elementach u¿ywany sk³adowaniu
    /// </summary>
    public class SNode :
    IComparable
    {
        /// <summary>
        /// Porównanie wêz³ów
        /// </summary>
        /// <param name="obj">Drugi wêze³ do porównania</param>
        /// <returns>Wynik porównania numerów wêz³ów</returns>
        public int CompareTo(object obj)
        {
            if (obj is SNode)
            {
                SNode d = (SNode)obj;

                // Orders nodes by number alone, so Array.Sort or List.Sort on a set of nodes gives
                // ascending node numbers; coordinates play no part.
                return nr.CompareTo(d.nr);
            }
            else
                throw new ArgumentException("Object is not a SNode");

        }

        /// <summary>
        /// Inicjuje punkt
        /// </summary>
        /// <param name="X">Wspó³rzêdna X</param>
        /// <param name="Y">Wspó³rzêdna Y</param>
        /// <param name="Z">Wspó³rzêdna Z</param>
        public SNode(double X, double Y, double Z)
        {
            // This constructor leaves the node number at zero; set it before reading coordinates
            // from the model.
            this.X = X;
            this.Y = Y;
            this.Z = Z;
        }

        public SNode()
        {
        }

        /// <summary>
        /// Metoda pobiera wspó³rzêdne wêz³a w modelu
        /// </summary>
        /// <param name="Nodes">Zestaw wêz³ów ze ród³owej struktury</param>
        public void GetCoords(ref RobotNodeServer Nodes)
        {
            // The node number must be set before this call; the looked-up node's coordinates
            // overwrite X, Y and Z.
            RobotNode n = (RobotNode)Nodes.Get(nr);
            X = n.X;
            Y = n.Y;
            Z = n.Z;
        }

        public int nr;
        public double X;

        public double Y;
        public double Z;
    }

    /// <summary>
    /// Plain 2D point with no node number and no ordering.
    /// </summary>
    public class FNode
    {
        public FNode()
        {
        }

        public double X;

        public double Y;
    }
}
