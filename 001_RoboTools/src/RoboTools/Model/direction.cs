/*
 * Enumerates the three axes, X, Y and Z, valued 0, 1 and 2.
 */
namespace RoboTools.Model
{
    public enum direction
    {
        X,
        Y,
        Z
    }
}
