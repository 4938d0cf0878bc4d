using System.ServiceProcess;

namespace ElvoNex.Pharmacy.Service
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		static void Main()
		{
			ServiceBase[] servicesToRun = new ServiceBase[] 
			{ 
				new ElvonexPharmacyService() 
			};
			// Blocks until the service stops. This works only when the service controller starts
			// the process.
			ServiceBase.Run(servicesToRun);
		}
	}
}
