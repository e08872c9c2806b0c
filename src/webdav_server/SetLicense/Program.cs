/*
 * Starts the WebDAV server registration wizard when run with the argument "license". A resolve
 * handler loads the wizard assembly from the calling assembly's folder. Main registers that
 * handler before calling RunRegWizard, and shows any exception in a message box.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using ITHit.WebDAV.Server.Wizard5_7_3625_11;
using System.IO;

namespace SetITHitWebDAVServerLicense {
    static class Program {
        [STAThread]
        static int Main(string[] args) {          
            if(args.Length<1)
                return 1; //This application should not be run by the end user.
            // Ordinal comparison, so only the exact lowercase "license" starts the wizard.
            if (string.CompareOrdinal(args[0], "license") == 0) {
                try {
                    AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(currentDomain_AssemblyResolve);
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    RunRegWizard();
                }
                catch (Exception ex) {
                    MessageBox.Show(ex.ToString());
                }
            }
            // Returns 0 for any first argument, even an unknown one or after a shown exception.
            return 0;
        }

        private static Assembly currentDomain_AssemblyResolve(object sender, ResolveEventArgs args) {
            // Any assembly name with this prefix, whatever its version, maps to the one fixed DLL
            // file; other names get null, so normal resolution failure stands.
            if (args.Name.StartsWith("ITHit.WebDAV.Server.Wizard", StringComparison.InvariantCultureIgnoreCase)) {
                return Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetCallingAssembly().EscapedCodeBase).LocalPath), "ITHit.WebDAV.Server.Wizard.dll"));
            }
            return null;
        }

        /// <summary>
        /// Runs the registration wizard.
        /// </summary>
        static void RunRegWizard() {
            WebDavWizard.RegistrationRun();            
        }
    }
}
