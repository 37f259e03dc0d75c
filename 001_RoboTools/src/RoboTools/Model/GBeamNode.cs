/*
 * Adds beam-related fields to a construction node and reduces its NodeForces list to per-component
 * maxima, minima and signed extremes. A caller must assign NodeForces before calling UstalMax.
 * UstalMax writes into the three result objects that are created with each node rather than
 * replacing them. WspEkX and WspEkY read and write the two coordinates of the planar point WspEk.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Media3D;

namespace RoboTools.Model
{
    public class GBeamNode : GConstructionNode
    {

        public int BeamNumber;
        public int BeamIndex;
        /// <summary>
        /// WspEk must stay a field: Point is a struct, so the in-place writes in WspEkX and WspEkY
        /// would not compile against a property that returns a copy.
        /// </summary>
        public Point WspEk = new Point();
        public double BeamPoint;


            public double WspEkX 
            {
                get
                {
                    return WspEk.X;
                }

                set
                {
                    WspEk.X = value;
                }
            }
          

            public double WspEkY
            {
                get
                {
                    return WspEk.Y;
                }

                set
                {
                    WspEk.Y = value;
                }
            }
        /// <summary>
        /// These three result records are created with the node and are only filled by UstalMax, so
        /// they hold no computed values until it has run.
        /// </summary>
        public BarForce MaxNodeForces = new BarForce();
        public BarForce MinNodeForces = new BarForce();
        public BarForce ExtremeNodeForces = new BarForce();

        /// <summary>
        /// The constructor leaves this null; UstalMax throws if it is still null or is empty,
        /// because it reads element 0 first.
        /// </summary>
        public List<BarForce> NodeForces;

        /// <summary>
        /// Seeds both Max and Min from the first record, then scans every record, including the
        /// first again with no effect. Each of the six components is updated on its own, so a
        /// result may combine values taken from different records.
        /// </summary>
        public void UstalMax()

        {
            MaxNodeForces.FX = NodeForces[0].FX;
            MaxNodeForces.FY = NodeForces[0].FY;
            MaxNodeForces.FZ = NodeForces[0].FZ;
            MaxNodeForces.MX = NodeForces[0].MX;
            MaxNodeForces.MY = NodeForces[0].MY;
            MaxNodeForces.MZ = NodeForces[0].MZ;

            MinNodeForces.FX = NodeForces[0].FX;
            MinNodeForces.FY = NodeForces[0].FY;
            MinNodeForces.FZ = NodeForces[0].FZ;
            MinNodeForces.MX = NodeForces[0].MX;
            MinNodeForces.MY = NodeForces[0].MY;
            MinNodeForces.MZ = NodeForces[0].MZ;

            foreach (BarForce TBarForce in NodeForces)
            {

                //wyznaczanie maksymalnych sil
                if (MaxNodeForces.FX < TBarForce.FX)
                {
                    MaxNodeForces.FX = TBarForce.FX;
                }

                if (MaxNodeForces.FY < TBarForce.FY)
                {
                    MaxNodeForces.FY = TBarForce.FY;
                  
                }

               


                if (MaxNodeForces.FZ < TBarForce.FZ)
                {
                    MaxNodeForces.FZ = TBarForce.FZ;

                }
                if (MaxNodeForces.MX < TBarForce.MX)
                {
                    MaxNodeForces.MX = TBarForce.MX;
                }


                if (MaxNodeForces.MY < TBarForce.MY)
                {
                    MaxNodeForces.MY = TBarForce.MY;
               
                }


              
                if (MaxNodeForces.MZ < TBarForce.MZ)
                {
                    MaxNodeForces.MZ = TBarForce.MZ;
                }




                //wyznaczanie minimalnych sil 


                if (MinNodeForces.FX > TBarForce.FX)
                {
                    MinNodeForces.FX = TBarForce.FX;
                }

                if (MinNodeForces.FY > TBarForce.FY)
                {
                    MinNodeForces.FY = TBarForce.FY;
             
                }

                if (MinNodeForces.FZ > TBarForce.FZ)
                {
                    MinNodeForces.FZ = TBarForce.FZ;
                }



                if (MinNodeForces.MX > TBarForce.MX)
                {
                    MinNodeForces.MX = TBarForce.MX;
                }


                if (MinNodeForces.MY > TBarForce.MY)
                {
                    MinNodeForces.MY = TBarForce.MY;
                  
                }


           
                if (MinNodeForces.MZ > TBarForce.MZ)
                {
                    MinNodeForces.MZ = TBarForce.MZ;
                }
            }

            // Extreme is whichever of Max and Min is larger in size.
            ExtremeNodeForces.FX = Math.Abs(MaxNodeForces.FX) >= Math.Abs(MinNodeForces.FX) ? MaxNodeForces.FX : MinNodeForces.FX;
            // For every component, a tie in size keeps the Max value: with FX at Max 4 and Min -4
            // the result is 4, while Max 3 and Min -5 gives -5.
            ExtremeNodeForces.FY = Math.Abs(MaxNodeForces.FY) >= Math.Abs(MinNodeForces.FY) ? MaxNodeForces.FY : MinNodeForces.FY;
            ExtremeNodeForces.FZ = Math.Abs(MaxNodeForces.FZ) >= Math.Abs(MinNodeForces.FZ) ? MaxNodeForces.FZ : MinNodeForces.FZ;
            ExtremeNodeForces.MX = Math.Abs(MaxNodeForces.MX) >= Math.Abs(MinNodeForces.MX) ? MaxNodeForces.MX : MinNodeForces.MX;
            ExtremeNodeForces.MY = Math.Abs(MaxNodeForces.MY) >= Math.Abs(MinNodeForces.MY) ? MaxNodeForces.MY : MinNodeForces.MY;
            ExtremeNodeForces.MZ = Math.Abs(MaxNodeForces.MZ) >= Math.Abs(MinNodeForces.MZ) ? MaxNodeForces.MZ : MinNodeForces.MZ;
        }

    }




    
}
