/*
 * Plain data holders for per-bar results: axis pairs a name with a distance, while BarForce and
 * QueryBarForce each carry six double components FX through MZ plus an icase number, and both sort
 * by icase through IComparable.
 */
using System;
using System.Windows.Forms;
//CommunicationComponents.dll
using CommunicationComponents;

namespace RoboTools.Model
{
    public class axis
    {
        public string name;
        public double distance;
        public axis(string name, double distance)
        {
            this.name = name;
            this.distance = distance;
        }
    }

    public class BarForce : IComparable
    {
        public double FX;
        public double FY;
        public double FZ;
        public double MX;
        public double MY;
        public double MZ;
        public double KY;
        public double KZ;
        public bool bKY;
        public bool bKZ;
        public int icase;
        /// <summary>
        /// Orders by icase alone, so sorting a list of these gives ascending icase and equal icase
        /// compares as 0. Any argument that is not a BarForce, including null, throws
        /// ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is BarForce)
            {
                BarForce temp = (BarForce)obj;
                return this.icase.CompareTo(temp.icase);
            }
            throw new ArgumentException("Object is not a Car");
        }
    }
    public class QueryBarForce : IComparable
    {
        public double FX;
        public double FY;
        public double FZ;
        public double MX;
        public double MY;
        public double MZ;
        public int pkt;
        public int ibar;
        public int icase;
        /// <summary>
        /// Same icase-only ordering as BarForce, so pkt and ibar never affect the order and entries
        /// with equal icase compare as 0.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is QueryBarForce)
            {
                QueryBarForce temp = (QueryBarForce)obj;
                return this.icase.CompareTo(temp.icase);
            }
            throw new ArgumentException("Object is not a Car");
        }
    }
}
