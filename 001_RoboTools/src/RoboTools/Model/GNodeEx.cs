/*
 * Pairs a node number with its panel placement, an edge flag and a list of forces, and orders
 * nodes by ascending node number.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace RoboTools.Model {
    public class GNodeEx : IComparable {

        public int node_num;

        public int PanelNumber;
        public int PanelIndex;

        public bool IsOnEdge = false;

        public List<GNodeForce> Forces;

        /// <summary>
        /// Compares by node_num; for example, 3 against 7 gives a negative value. Null or any other
        /// type throws ArgumentException.
        /// </summary>
        public int CompareTo(object obj) {
            if (obj is GNodeEx) {
                GNodeEx node = (GNodeEx)obj;
                return node_num.CompareTo(node.node_num);
            } else {
                throw new ArgumentException("Object is not a GNodeEx.");
            }
        }

        public  GNodeEx() {
            Forces = new List<GNodeForce>();
        }

        /// <summary>
        /// size only presets list capacity, so Forces still starts empty.
        /// </summary>
        public GNodeEx(int size) {
            Forces = new List<GNodeForce>(size);
        }
    }
}
