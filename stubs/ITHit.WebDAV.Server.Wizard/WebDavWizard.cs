// Stand-in for the maker's license registration wizard, which is not to be had here: it registers no license.
using System.Windows.Forms;

namespace ITHit.WebDAV.Server.Wizard5_7_3625_11 {
    public static class WebDavWizard {
        public static void RegistrationRun() {
            MessageBox.Show("Stand-in for the registration wizard: no license is registered.", "WebDAV Server Registration");
        }
    }
}
