/*
 * Holds the loads on one node: a start position, a node number, and a list of records, each with
 * an integer lcnr and six double components fx to mz.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media.Media3D;




namespace RoboTools.Model
{
    public class GCLoad
    {
        public Point3D Start;
        public int NodeNr ;
        public List<PointLoads> Loads;

        
        /// <summary>
        /// Loads starts empty, not null, so records can be added at once.
        /// </summary>
        public GCLoad()
        {
            Start = new Point3D();
           
            Loads = new List<PointLoads>();
        }

       


    }


    public class PointLoads
    {

        public Int32 lcnr;
        public Double fx;
        public Double fy;
        public Double fz;
        public Double mx;
        public Double my;
        public Double mz;

        public PointLoads()
        {
        }


    }


}
