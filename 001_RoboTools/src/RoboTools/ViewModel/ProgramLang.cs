/*
 * Enumerates three languages: english at 0, polish at 1 and french at 2.
 */
namespace RoboTools.ViewModel
{
    public enum ProgramLang
    {
        english,
        polish,
        french
    }
}
