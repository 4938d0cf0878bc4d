/*
 * Installer that installation tools pick up through RunInstaller(true). InitializeComponent
 * configures a LocalSystem account and an automatic-start service, and the AfterInstall handler
 * does nothing.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace ElvoNex.Pharmacy.Service
{
    [RunInstaller(true)]
    public partial class ProjectInstaller : Installer
    {
        public ProjectInstaller()
        {
            InitializeComponent();
        }

        private void ElvonexPharmacyServiceProcessInstaller_AfterInstall(object sender, InstallEventArgs e)
        {

        }
    }
}
