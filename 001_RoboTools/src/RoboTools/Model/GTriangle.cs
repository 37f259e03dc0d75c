using System;
using GType = RoboTools.Model.GTriangle;

// referenciak
using RoboTools.Model;

namespace RoboTools.Model
{
    public class GTriangle
    {
        /// <summary>
        /// Heron's formula with side lengths; sides that cannot form a triangle make the product
        /// negative and the result NaN, e.g. 3,4,5 gives 6.
        /// </summary>
        public double CalcSurface(double a, double b, double c)
        {
            double Area;
            double Netto;

            Netto = (a + b + c) / 2;
            Area = Math.Sqrt(Netto * (Netto - a) * (Netto - b) * (Netto - c));

            return Area;

        }

        /// <summary>
        /// Angle in degrees between sides a and b (opposite c), by the law of cosines; 3,4,5 gives 90.
        /// </summary>
        public double VecAng(double a, double b, double c)
        {
            return Math.Acos((a * a + b * b - c * c) / (2 * a * b)) * 180.0 / Math.PI;
        }

        public GTriangle()
        {
        }
    }
}
