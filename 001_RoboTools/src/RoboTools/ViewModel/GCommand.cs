/*
 * Enumerates eighteen commands, valued 0 to 17 in declared order.
 */
namespace RoboTools.ViewModel
{
    public enum GCommand
    {
        windows,
        doors,
        drops,
        stairs,
        divide,
        fitS,
        fitA,
        fitL,
        axe,
        stab,
        intersection,
        punch,
        copy,
        correction,
        wall,
        toLoad,
        info,
        /// <summary>
        /// Adding an entry above none changes its value from 17.
        /// </summary>
        none
    }
}
