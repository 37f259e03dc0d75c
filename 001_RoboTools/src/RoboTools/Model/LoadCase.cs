namespace RoboTools.Model
{
    /// <summary>
    /// Load case as listed for the user: number, name, simple or combination (sgn true).
    /// </summary>
    public class LoadCase
    {
        public int Nr { get; set; }
        public string Name { get; set; }
        public bool IsSimple;
        public bool sgn;
    }
}
