/*
 * Handles license checkout for the application. CheckOut hooks assembly resolution for the
 * duration of the call, so the protection assemblies can be loaded from this assembly's folder. It
 * then lazily creates one shared LicenseManager through ProtectionLogon and forwards the checkout
 * to it. CloseProtection runs an external protection service executable, waits for it to finish,
 * and clears the shared manager so the next CheckOut builds a fresh one. The static licenseManager
 * field is the only state these calls share.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace RoboTools.Protection
{
    internal static class ProtectionService
    {
        private static LicenseManager licenseManager;
        /// <summary>
        /// Passed unchanged as the second argument to every checkout.
        /// </summary>
        private static readonly Int32 CheckOutArgument = 300;

        #region Optional ROBOSTEEL APIs demo-asr relative path launch

        /// <summary>
        /// This method creates the license manager
        /// Then it checks out the licence using ASR API
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static Boolean CheckOut(String coflname, String AssemblyToLaunch, Boolean ForceExecution = false, String language = "en")
        {
            try
            {
                // Attached before ProtectionLogon so that requests for the ProtectionAssembly
                // names raised while the protection types load are answered by
                // CurrentDomain_AssemblyResolve.
                AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);

                // Instantiate the Graitec License Manager Object
                ProtectionLogon(coflname, language);
                Boolean result = licenseManager.CheckOut(AssemblyToLaunch, CheckOutArgument, ForceExecution);
                return result;
            }
            finally
            {
                // Runs even when checkout throws, so handlers do not pile up across calls. A new
                // delegate instance still removes the earlier one because delegates compare by
                // target and method.
                AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(CurrentDomain_AssemblyResolve);
            }
        }

        #endregion

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void CloseProtection()
        {
            // Launches the protection service executable from the x86 common program files folder
            // and blocks the caller until it exits, before the manager is dropped.
            Process pMon = Process.Start(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFilesX86), "GRAITEC", "AccessServer\\ProtectionService_EX2G.exe"));
            pMon.WaitForExit();

            // reset the license pointer
            licenseManager = null;
        }




        /// <summary>
        /// Maps the three ProtectionAssembly names to the single ProtectionAssembly.dll beside this
        /// assembly. For example, "ProtectionAssemblyB, Version=..., Culture=neutral" splits to
        /// "ProtectionAssemblyB". Any other name, or a missing file, returns null so the runtime's
        /// normal resolution failure proceeds.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        #region Private methods
        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            String Name = null;
            String sFullPath = null;
            String location = null;

            // args.Name is similar to
            // "System.Windows.Forms, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089".

            // Extract the dll name portion
            Name = args.Name.Split(',')[0];

            // Uses the folder of this assembly rather than the process working directory.
            location = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // Construct the path to the dll file we're looking to load
            switch (Name)
            {
                case "ProtectionAssemblyA":
                case "ProtectionAssemblyB":
                case "ProtectionAssemblyC":
                    sFullPath = System.IO.Path.Combine(location, "ProtectionAssembly.dll");
                    break;
                default:
                    return null;
            }
            // If the file exists, load the dll
            if (System.IO.File.Exists(sFullPath))
                return Assembly.LoadFrom(sFullPath);
            return null;
        }

        /// <summary>
        /// create a GraitecInfo object
        /// </summary>
        /// <param name="coflname">Coflname</param>
        /// <param name="language">Language of dialog box</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static void ProtectionLogon(String coflname, String language = "en")
        {
            Graitec.Protection.Managed.LanguageCode languageCode;
            // Only exact lowercase "fr", "en" and "ro" are recognized. Anything else, such as "FR"
            // or null, falls back to US_US.
            switch (language)
            {
                case "fr":
                    languageCode = Graitec.Protection.Managed.LanguageCode.FR_FR;
                    break;
                case "en":
                    languageCode = Graitec.Protection.Managed.LanguageCode.US_US;
                    break;
                case "ro":
                    languageCode = Graitec.Protection.Managed.LanguageCode.RO_RO;
                    break;
                default: languageCode = Graitec.Protection.Managed.LanguageCode.US_US;
                    break;
            }
            // The first call's coflname and language win. Later calls skip construction until
            // CloseProtection nulls the field.
            if (licenseManager == null)
                licenseManager = new LicenseManager(coflname, languageCode);
        }
        #endregion

        #region Inner class
        /// <summary>
        /// This class checks out licences using ASR API
        /// </summary>
        private class LicenseManager
        {
            private Graitec.Protection.Managed.GraitecInfo graitecInfo;

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public LicenseManager(String coflname, Graitec.Protection.Managed.LanguageCode languageCode)
            {
                String demoAsrPath = null;

                // Create an ASR object
                graitecInfo = new Graitec.Protection.Managed.GraitecInfo("\\Demo-ASR", coflname);

                // Load the active system language. if the value passed is Graitec.Protection.Managed.LanguageCode.DEFAULT_LANG => user's langauge will be used
                graitecInfo.SetSpecificInfo("LanguageCode", (int)languageCode);

                // The language is set first, then the demo path is pointed at the directory
                // holding this assembly.
                demoAsrPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                graitecInfo.SetDemoASRPath(demoAsrPath);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public Boolean CheckOut(String assemblyToLaunch, Int32 checkOutArgument, Boolean forceExecution = false)
            {
                Boolean Operation = false;

                // Returns the info object's checkout result directly, with the arguments passed
                // through in the same order.
                Operation = graitecInfo.CheckOut(assemblyToLaunch, checkOutArgument, forceExecution);

                return Operation;
            }
        }

        #endregion

        
    }
}
