/*
 * Lists six load kinds, from dead at 0 to accidental at 5, in declared order.
 */
namespace RoboTools.Model
{
    public enum nature
    {
        dead,
        live,
        snow,
        wind,
        temperature,
        accidental
    }
}
