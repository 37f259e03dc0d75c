/*
 * Stores two SNode endpoints together with a level value and a height value.
 */
namespace RoboTools
{
	public class WallWindow
	{
		public double level;

		public double height;

		public SNode n1 = new SNode();

		public SNode n2 = new SNode();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WallWindow(SNode n1, SNode n2, double level, double height)
		{
            // The constructor replaces the field-initializer SNode instances with the references
            // passed in.
            this.n1 = n1;
            this.n2 = n2;
            this.level = level;
            this.height = height;
		}
	}
}
