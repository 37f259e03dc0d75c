/*
 * Fits a circle through three points that share one Z level, and gives points on one half of that
 * circle. Either constructor fills the three points. CanCalcArc must then return true before X or
 * Y is used, because it sets the center, the radius and the side flags that both of them read.
 */
using System;
using RobotOM;

namespace RoboTools.Model
{
    /// <summary>
    /// Класс дуги окружности, проходящей через три точки
    /// </summary>
    public class GArc
    {
        SNode p1 = new SNode(), p2 = new SNode(), p3 = new SNode();      // Точки дуги
        SNode _center = new SNode();         // Точка центра 
        double _rad;       // Радиус 
        double _tolerance = 0.001;   // Допуск при сравнении координат
        bool _right_x;    // Вторая точка правее центра
        bool _upper_y;    // Вторая точка выше центра

        public GArc(SNode P1, SNode P2, SNode P3)
        {
            p1 = P1;
            p2 = P2;
            p3 = P3;
        }

        public GArc(RobotGeoPoint3D rP1, RobotGeoPoint3D rP2, RobotGeoPoint3D rP3)
        {
            p1.X = rP1.X;
            p1.Y = rP1.Y;
            p1.Z = rP1.Z;

            p2.X = rP2.X;
            p2.Y = rP2.Y;
            p2.Z = rP2.Z;

            p3.X = rP3.X;
            p3.Y = rP3.Y;
            p3.Z = rP3.Z;
        }
        /// <summary>
        /// Solves (x-cx)²+(y-cy)²=r² for x and picks the root on the second point's side. With
        /// center (0,0), r 5 and y 3, it returns 4 or -4. A y more than r from the center's Y gives
        /// NaN.
        /// </summary>
        public double X(double y) { 
            if (_right_x) 
                return Math.Sqrt(_rad * _rad - (y - _center.Y) * (y - _center.Y)) + _center.X; 
            return -1 * Math.Sqrt(_rad * _rad - (y - _center.Y) * (y - _center.Y)) + _center.X; 
        } 
        /// <summary>
        /// Same solution with the axes swapped, choosing the upper or lower root by _upper_y.
        /// </summary>
        public double Y(double x) { 
            if (_upper_y) 
                return Math.Sqrt(_rad * _rad - (x - _center.X) * (x - _center.X)) + _center.Y; 
            return -1 * Math.Sqrt(_rad * _rad - (x - _center.X) * (x - _center.X)) + _center.Y; 
        } 
        public bool CanCalcArc() { 
            // The Z levels must match within _tolerance, or it returns false before any center is
            // computed.
            if (!(Math.Abs(p1.Z - p2.Z) < _tolerance)) 
                return false; 
            if (!(Math.Abs(p3.Z - p2.Z) < _tolerance)) 
                return false; 
 
            CalcCenter(p1.X, p1.Y, p2.X, p2.Y, p3.X, p3.Y); 
            _center.Z = p1.Z; 
            CalcRad(); 
 
            // A second point exactly level with the center gives false, so the left or lower root
            // is used.
            if (p2.X > _center.X) 
                _right_x = true; 
            if (p2.Y > _center.Y) 
                _upper_y = true; 
 
            return true; 
        } 
        private void CalcCenter(double p1_x, double p1_y, double p2_x, 
                                                      double p2_y, double p3_x, double p3_y) { 
                      double a = p1_x, 
                          b = p1_y, 
                          c = p2_x, 
                          e = p2_y, 
                          f = p3_x, 
                          s = p3_y; 
                // With (1,0), (0,1) and (-1,0) both numerators are 0 and the denominator is 2,
                // giving center (0,0). Collinear points make the denominator 0.
                _center.X = 0.5 * (c * c * s + e * e * s - a * a * s + a * a * e 
                                                    - b * b * s + b * b * e + b * f * f + b * s * s - b * c * c 
                                                    - b * e * e - e * f * f - e * s * s) / (b * f - b * c - e * f - s * a 
                                                    + s * c + e * a); 
 
                _center.Y = 0.5 * (-a * f * f - a * s * s + a * c * c + a * e * e 
                                                    + c * f * f + c * s * s - c * c * f - e * e * f + a * a * f 
                                                    - a * a * c + b * b * f - b * b * c) / (b * f - b * c - e * f - s * a 
                                                    + s * c + e * a); 
        } 
        private void CalcRad() { 
                // The radius is measured from the first point to the computed center.
                oDL p = new oDL(p1, _center); 
                _rad = p.dLxy; 
        } 
    }
}
