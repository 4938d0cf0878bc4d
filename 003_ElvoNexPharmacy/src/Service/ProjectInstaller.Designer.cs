using System.ServiceProcess;

namespace ElvoNex.Pharmacy.Service
{
	partial class ElvonexPharmacyService
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.ServiceName = "ElvoNexPharmacyService";
		}

		#endregion
	}

	partial class ProjectInstaller
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.ServiceProcess.ServiceProcessInstaller ElvonexPharmacyServiceProcessInstaller;
		private System.ServiceProcess.ServiceInstaller ElvonexPharmacyService;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ElvonexPharmacyServiceProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
			this.ElvonexPharmacyService = new System.ServiceProcess.ServiceInstaller();
			// 
			// ElvonexPharmacyServiceProcessInstaller
			// 
			this.ElvonexPharmacyServiceProcessInstaller.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
			this.ElvonexPharmacyServiceProcessInstaller.Password = null;
			this.ElvonexPharmacyServiceProcessInstaller.Username = null;
			this.ElvonexPharmacyServiceProcessInstaller.AfterInstall += new System.Configuration.Install.InstallEventHandler(this.ElvonexPharmacyServiceProcessInstaller_AfterInstall);
			// 
			// ElvonexPharmacyService
			// 
			this.ElvonexPharmacyService.Description = "سرویس چند منظوره داروخانه ، شرکت نمونه- نسخه 3.00  ";
			this.ElvonexPharmacyService.DisplayName = "ElvoNex Pharmacy Service";
			this.ElvonexPharmacyService.ServiceName = "ElvoNexPharmacyService";
			this.ElvonexPharmacyService.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
			// 
			// ProjectInstaller
			// 
			this.Installers.AddRange(new System.Configuration.Install.Installer[] {
			this.ElvonexPharmacyServiceProcessInstaller,
			this.ElvonexPharmacyService});
		}

		#endregion
	}
}
