using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using RobotOM;
namespace RoboTools.Model
{
    public class GBar : IComparable
    {
        public int nr;
        public List<GBeamNode> BarNodes;
        public SNode BarStartNode;
        public SNode BarEndNode;
        public double ax;
        public double bx;
        public double ay;
        public double by;
        public double az;
        public double bz;
        public double a;
        public double b;
        public double c;
        public bool stalaX;
        public bool stalaY;
        public bool stalaZ;
        private const double eps = 0.01;
        public double[,] mtx;
        public double[,] mtx_t;
        public GBar()
		{
			BarNodes = new List<GBeamNode>();
			BarStartNode = new SNode();
			BarEndNode = new SNode();
			mtx = new double[3, 3];
			mtx_t = new double[3, 3];
		}
        /// <summary>
        /// konstruktor pusty z wybranym numerem preta z modelu
        /// </summary>
        /// <param name="nr"></param>
        public GBar(int nr)
		{
			BarNodes = new List<GBeamNode>();
			BarStartNode = new SNode();
			BarEndNode = new SNode();
			mtx = new double[3, 3];
			mtx_t = new double[3, 3];
			this.nr = nr;
		}
        /// <summary>
        /// konstruktor wczytujący numery węzłów pręta z Robota, wymaga IbarServera
        /// </summary>
        /// <param name="nr"></param>
        /// <param name="ibars"></param>
        public GBar(int nr, ref RobotOM.IRobotBarServer ibars)
		{
			BarNodes = new List<GBeamNode>();
			BarStartNode = new SNode();
			BarEndNode = new SNode();
			mtx = new double[3, 3];
			mtx_t = new double[3, 3];
			this.nr = nr;
			GetBarNodes(ref ibars);
		}
        /// <summary>
        /// konstruktor pusty z zadanym węzłem początkowym i końcowym
        /// bez rozdzielania na wezly
        /// </summary>
        /// <param name="BarStartNode"></param>
        /// <param name="BarEndNode"></param>
        public GBar(SNode BarStartNode, SNode BarEndNode)
		{
			BarNodes = new List<GBeamNode>();
			this.BarStartNode = new SNode();
			this.BarEndNode = new SNode();
			mtx = new double[3, 3];
			mtx_t = new double[3, 3];
			this.BarStartNode = BarStartNode;
			this.BarEndNode = BarEndNode;
		}
        /// <summary>
        /// konstruktor pusty z zadanym węzłem początkowym i wymiarami x, y, z
        /// wyliczanie węzła końcowego
        /// bez rozdzielania na wezly
        /// </summary>
        /// <param name="BarStartNode"></param>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        public GBar(SNode BarStartNode, double a, double b, double c)
		{
			BarNodes = new List<GBeamNode>();
			this.BarStartNode = new SNode();
			this.BarEndNode = new SNode();
			mtx = new double[3, 3];
			mtx_t = new double[3, 3];
			this.BarStartNode = BarStartNode;
			this.a = a;
			this.b = b;
			this.c = c;
			// End node is start minus (a, b, c), so here a, b, c point from end to start, the
			// opposite sign of what CalcVector stores.
			BarEndNode.X = BarStartNode.X - a;
			BarEndNode.Y = BarStartNode.Y - b;
			BarEndNode.Z = BarStartNode.Z - c;
		}
        /// <summary>
        /// Orders bars by nr only; any non-GBar argument throws.
        /// </summary>
        public int CompareTo(object obj)
		{
			if (obj is GBar)
			{
				GBar temp = (GBar)obj;
				return nr.CompareTo(temp.nr);
			}
			else
			{
				throw new ArgumentException("Object is not a SNode");
			}
		}
        /// <summary>
        /// metoda transponująca macierz -> zmienia w macierz odwrotną
        /// </summary>
        public void Transposition()
		{
			// mtx_t gets the transpose of mtx; for a rotation matrix this equals its inverse,
			// which maps global to local.
			for (int i = 0; i < 3; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					mtx_t[i, j] = mtx[j, i];
				}
			}
		}
        /// <summary>
        /// konwersja sil z globalnego UCS na lokalny UCS
        /// </summary>
        /// <param name="f"></param>
        /// <returns></returns>
        public BarForce GlobalUCSForce(BarForce f)
		{
			BarForce res = new BarForce();
			// Uses mtx_t only, so Transposition must run after mtx is filled, otherwise the result
			// is all zeros. Forces and moments are rotated by the same matrix.
			res.FX = f.FX * mtx_t[0, 0] + f.FY * mtx_t[0, 1] + f.FZ * mtx_t[0, 2];   //po prawej jest obrocona macierz stad ulozenie w odwrotnej kolejnosci (kolumna po wierszu)
			res.FY = f.FX * mtx_t[1, 0] + f.FY * mtx_t[1, 1] + f.FZ * mtx_t[1, 2];
			res.FZ = f.FX * mtx_t[2, 0] + f.FY * mtx_t[2, 1] + f.FZ * mtx_t[2, 2];
			// momenty
			res.MX = f.MX * mtx_t[0, 0] + f.MY * mtx_t[0, 1] + f.MZ * mtx_t[0, 2];
			res.MY = f.MX * mtx_t[1, 0] + f.MY * mtx_t[1, 1] + f.MZ * mtx_t[1, 2];
			res.MZ = f.MX * mtx_t[2, 0] + f.MY * mtx_t[2, 1] + f.MZ * mtx_t[2, 2];
			return res;
		}
        /// <summary>
        /// parsowanie informacji o węzłach początkowych i końcowych pręta z Robota 
        /// </summary>
        /// <param name="ibars"></param>
        public void GetBarNodes(ref RobotOM.IRobotBarServer ibars)
		{
			// Only node numbers are read; node coordinates stay as they were.
			RobotOM.IRobotBar ibar;
			ibar = (RobotOM.IRobotBar)ibars.Get(nr);
			BarStartNode.nr = ibar.StartNode;
			BarEndNode.nr = ibar.EndNode;
		}
        /// <summary>
        /// obliczenie współczynników a i b dla x wyrazonego przez y i z oraz 
        /// y wyrazonego przez x lub z oraz z wyrazonego przez x lub y
        /// dla pręta liniowego z przedziałem x, y i z
        /// </summary>
        public void CalcAB()
		{
			// Slopes are reset, but the stala flags are only ever set to true here. Example: start
			// (0,0,0), end (2,4,6) gives az=2, bz=0, ax=1.5, bx=0, ay=3, by=0.
			ax = 0;
			ay = 0;
			az = 0;
			// Differences within eps (0.01 model units) count as zero; the slope stays 0 and the
			// intercept becomes the start coordinate.
			if (Math.Abs(BarEndNode.X - BarStartNode.X) > eps)
			{
				az = (BarEndNode.Y - BarStartNode.Y) / (BarEndNode.X - BarStartNode.X);
			}
			else
			{
				stalaX = true;
			}
			bz = BarStartNode.Y - az * BarStartNode.X;
			if (Math.Abs(BarEndNode.Y - BarStartNode.Y) > eps)
			{
				ax = (BarEndNode.Z - BarStartNode.Z) / (BarEndNode.Y - BarStartNode.Y);
			}
			else
			{
				stalaY = true;
			}
			bx = BarStartNode.Z - ax * BarStartNode.Y;
			if (Math.Abs(BarEndNode.X - BarStartNode.X) > eps)
			{
				ay = (BarEndNode.Z - BarStartNode.Z) / (BarEndNode.X - BarStartNode.X);
			}
			// Unlike the X and Y tests, this flag is set when the Z difference is below eps, not
			// at or below.
			if (Math.Abs(BarEndNode.Z - BarStartNode.Z) < eps)
			{
				stalaZ = true;
			}
			by = BarStartNode.Z - ay * BarStartNode.X;
		}
        /// <summary>
        /// jak nazwa wskazuje - obliczenie wektora kierunkowego 
        /// </summary>
        public void CalcVector()
		{
			a = BarEndNode.X - BarStartNode.X;
			b = BarEndNode.Y - BarStartNode.Y;
			c = BarEndNode.Z - BarStartNode.Z;
		}
        /// <summary>
        /// obliczanie dla zadanego x wspolrzednej z
        /// </summary>
        /// <param name="K"></param>
        /// <returns></returns>
        public double CalcZ(double K)
		{
			double z = 0;
			// Input is a Y value (line Z = ax*Y + bx).
			z = ax * K + bx;
			return z;
		}
        /// <summary>
        /// j.w z pominięciem pionowych linii
        /// </summary>
        /// <param name="K"></param>
        /// <returns></returns>
        public double CalcZ2(double K)
		{
			double z = 0;
			// Input is an X value (line Z = ay*X + by).
			z = ay * K + by;
			return z;
		}
        public double CalcX(double K)
		{
			double x = 0;
			// When ay is 0 the line has no usable X from Z, so the start X is returned.
			if (ay != 0)
				x = (K - by) / ay;
			else
				x = BarStartNode.X;
			return x;
		}
        public double CalcY(double K)
		{
			double y = 0;
			// Input is an X value (line Y = az*X + bz).
			y = az * K + bz;
			return y;
		}
        /// <summary>
        /// j.w. bez pionowych prostych
        /// </summary>
        /// <param name="K"></param>
        /// <returns></returns>
        public double CalcY2(double K)
		{
			double y = 0;
			// Input is a Z value; with ax 0 the start Y is returned.
			if (ax == 0)
				y = BarStartNode.Y;
			else
				y = (K - bx) / ax;
			return y;
		}
        public double CalcX2(double Z)
		{
			double x = 0;
			// Input is a Z value; returns 0 when ay is 0.
			if (ay != 0)
			{
				x = (Z - by) / ay;
			}
			return x;
		}
        public double CalcX2p(double K)
		{
			double x = 0;
			// Input is a Y value; with az 0 the start X is returned.
			if (az != 0)
			{
				x = (K - bz) / az;
			}
			else
			{
				x = BarStartNode.X;
			}
			return x;
		}
        /// <summary>
		/// zwraca prawdę jeśli dany węzeł jest na linii prostej,
		/// nic nie mówi o komplementarności x,y,z
		/// </summary>
		/// <param name="nod"></param>
		/// <returns></returns>
		public bool IsNodeOnBar(SNode nod)
		{
			double x = double.NaN;
			double y = double.NaN;
			double z = double.NaN;
			// Needs a, b, c from CalcVector or the (start, a, b, c) constructor; they stay 0 from
			// the other constructors. A zero component gives no ratio: the node must then lie at
			// the start's coordinate on that axis, and only the other ratios are compared.
			// Example: start (0,0,0), a=2, b=4, c=6, node (1,2,3) gives -0.5 for all three and
			// returns true; start (0,0,0), a=5, b=c=0, node (3,0,0) gives -0.6 alone, true.
			if (a != 0)
			{
				x = (BarStartNode.X - nod.X) / a;
			}
			else if (Math.Abs(BarStartNode.X - nod.X) >= eps) return false;
			if (b != 0)
			{
				y = (BarStartNode.Y - nod.Y) / b;
			}
			else if (Math.Abs(BarStartNode.Y - nod.Y) >= eps) return false;
			if (c != 0)
			{
				z = (BarStartNode.Z - nod.Z) / c;
			}
			else if (Math.Abs(BarStartNode.Z - nod.Z) >= eps) return false;
			double r = !double.IsNaN(x) ? x : !double.IsNaN(y) ? y : z;
			//sprawdzam czy x, y i z są takie same 
			if (!(Math.Abs(x - r) >= eps) && !(Math.Abs(y - r) >= eps) && !(Math.Abs(z - r) >= eps))
			{
				return true;
			}
			else
				return false;
		}
        /// <summary>
        ///czy dany węzeł jest wewnątrz pręta w rzucie x, y, nie koniecznie na prostej
        /// </summary>
        /// <param name="nod"></param>
        /// <returns></returns>
        public bool IsNodeInsideBar(SNode nod)
		{
			// The four cases cover each order of start and end in X and Y, forming a plan box
			// widened by eps on every side; Z is ignored.
			if (nod.X <= BarEndNode.X + eps && nod.X + eps >= BarStartNode.X && nod.Y <= BarEndNode.Y + eps && nod.Y + eps >= BarStartNode.Y)
			{
				return true;
			}
			if (nod.X <= BarStartNode.X + eps && nod.X + eps >= BarEndNode.X && nod.Y <= BarStartNode.Y + eps && nod.Y + eps >= BarEndNode.Y)
			{
				return true;
			}
			if (nod.X <= BarEndNode.X + eps && nod.X + eps >= BarStartNode.X && nod.Y <= BarStartNode.Y + eps && nod.Y + eps >= BarEndNode.Y)
			{
				return true;
			}
			if (nod.X <= BarStartNode.X + eps && nod.X + eps >= BarEndNode.X && nod.Y <= BarEndNode.Y + eps && nod.Y + eps >= BarStartNode.Y)
			{
				return true;
			}
			return false;
		}
    }
}
