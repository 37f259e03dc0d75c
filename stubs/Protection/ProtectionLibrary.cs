// Stand-in for the protection library; always refuses. It replaces the library that
// RoboTools/Protection/ProtectionService.cs loads: no licence is ever checked out.
namespace Graitec.Protection.Managed
{
    internal enum LanguageCode
    {
        US_US,
        FR_FR,
        RO_RO
    }

    internal class GraitecInfo
    {
        public GraitecInfo(string demoAsrFolder, string coflname)
        {
        }

        public void SetSpecificInfo(string name, int value)
        {
        }

        public void SetDemoASRPath(string path)
        {
        }

        /// <summary>
        /// Refuses every checkout.
        /// </summary>
        public bool CheckOut(string assemblyToLaunch, int checkOutArgument, bool forceExecution)
        {
            return false;
        }
    }
}
