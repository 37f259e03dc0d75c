namespace RoboTools.Model
{
    /// <summary>
    /// View settings kept by the Controller (its field viewSettings); the code reads no member.
    /// </summary>
    public class GViewSettings
    {
    }
}
