/*
 * Windows service that refuses to start while a service named ElvoNexHIX is installed. It reads
 * the database server and catalog from the registry, hands a connection string to
 * Transactions.CreateCurrent, and then reads SRV_ settings to choose which of five polling workers
 * to launch. Each worker runs on its own thread and calls a manager's check method in a loop,
 * sleeping between passes. The thread fields are the only state that Start and OnStop share:
 * OnStop aborts the threads that were started and disposes Transactions.Current. Failures are
 * written to the event log rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using Microsoft.Win32;
using ElvoNex.Pharmacy.Service.Manager;
using ElvoNex.Pharmacy.Models;
using ElvoNex.Pharmacy.Service.Models;
using SSM.DatabaseManager;

namespace ElvoNex.Pharmacy.Service
{
	public partial class ElvonexPharmacyService : ServiceBase
	{
		/// <summary>
		/// Each worker field stays null unless its SRV_Run_ flag started it, so OnStop aborts only
		/// the threads that actually exist. These threads are foreground threads, because
		/// IsBackground is never set.
		/// </summary>
		private Thread _elvonexHIXThread;
		private Thread _elvonexUpdateDrugThread;
		private Thread _iranInsuranceThread;
		private Thread _salamatInsuranceThread;
		private Thread _elvonexNotifyThread;

		public ElvonexPharmacyService()
		{
			InitializeComponent();
		}

		protected override void OnStart(string[] args)
		{
			Start();
		}

		/// <summary>
		/// The order of the steps matters: the conflict check, then the registry, then the
		/// connection, then the workers, because the SRV_ settings are read only after
		/// CreateCurrent has received the connection string.
		/// </summary>
		public void Start()
		{
			// Event ids are grouped by phase: 100–122 for start-up, 1100–1500 for the worker loops
			// (one id each), and 200–205 for shutdown.
			EventLog.WriteEntry(this.ServiceName, "Starting ElvoNex Pharmacy Service Ver: 4.6.0", EventLogEntryType.SuccessAudit, 100);
			// If a service named exactly "ElvoNexHIX" is installed, start-up is refused. The name
			// comparison is case-sensitive.
			ServiceController elvonexHIX = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == "ElvoNexHIX");
			if (elvonexHIX != null)
			{
				EventLog.WriteEntry(this.ServiceName, "First Remove ElvoNexHIX Service !!! and try later .", EventLogEntryType.Error, 101);
				Stop();
				return;
			}
			// The builder is declared outside the try blocks so that the registry values read in
			// one block reach the credential step in the next.
			SqlConnectionStringBuilder connectionStringBuilder = new SqlConnectionStringBuilder();
			try
			{
				// This culture change applies only to the thread running Start. A failure is
				// logged and start-up carries on.
				Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
			}
			catch (Exception ex)
			{
				EventLog.WriteEntry(this.ServiceName, "Loading dll file error " + ex.Message, EventLogEntryType.Error, 102);
			}
			try
			{
				EventLog.WriteEntry(this.ServiceName, "Start Reading Registry ", EventLogEntryType.SuccessAudit, 103);
				using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(Environment.Is64BitOperatingSystem ? @"SOFTWARE\Wow6432Node\LanlaBex\ElvoNexPharmacyService" : @"SOFTWARE\LanlaBex\ElvonexPharmacyService"))
				{
					// If the key or a value is missing, OpenSubKey or GetValue yields null and the
					// call on it throws. The catch below then logs id 105 and Start returns with
					// no connection and no workers.
					connectionStringBuilder.DataSource = rk.GetValue("ServerName").ToString();
					connectionStringBuilder.InitialCatalog = rk.GetValue("DataBaseName").ToString();
					EventLog.WriteEntry(this.ServiceName, "Server Name " + connectionStringBuilder.DataSource + " , DataBase :  " + connectionStringBuilder.InitialCatalog, EventLogEntryType.Information, 104);
					if (connectionStringBuilder.DataSource == null || connectionStringBuilder.InitialCatalog == null)
					{
						throw new ArgumentException("One or All of Registry Data is null", "Custom Error");
					}
				}
			}
			catch (Exception ex)
			{
				EventLog.WriteEntry(this.ServiceName, "Read Registry Error : " + ex.Message, EventLogEntryType.Error, 105);
				return;
			}
			try
			{
				connectionStringBuilder.UserID = "sa";
				connectionStringBuilder.Password = "<sa-password>";
				// The server and catalog come from the registry and the SQL login is set just
				// above. A failure here is logged as 107, and Start still continues into the
				// worker block.
				Transactions.CreateCurrent(connectionStringBuilder.ConnectionString);
				GeneralSetting.InsertOrUpdate("HIX_WSVersion", "4.6.0");
				EventLog.WriteEntry(this.ServiceName, "ElvoNex Pharmacy Service Start Successfully . . . .", EventLogEntryType.Information, 106);
			}
			catch (Exception ex)
			{
				EventLog.WriteEntry(this.ServiceName, "Create Connection String Error : " + ex.Message, EventLogEntryType.Error, 107);
			}
			try
			{
				// An empty result skips every worker and logs id 121.
				List<GeneralSetting> generalSettings = GeneralSetting.GetByParameter("SRV_");
				if (generalSettings.Any())
				{
					// A worker starts only when a setting with exactly this parameter exists and
					// its Value converts to true. A missing parameter counts as false. A Value
					// that Convert.ToBoolean rejects throws, which jumps to the catch at 215 and
					// skips the later flags, while threads already started keep running.
					if (generalSettings.Where(x => x.Parameter == "SRV_Run_HIX").Any() ? Convert.ToBoolean(generalSettings.Where(x => x.Parameter == "SRV_Run_HIX").FirstOrDefault().Value) : false)
					{
						this._elvonexHIXThread = new Thread(CheckHIXRegistrationStatus);
						this._elvonexHIXThread.Start();
						EventLog.WriteEntry(this.ServiceName, "Start Thread : ElvoNexHIXThread ", EventLogEntryType.Information, 108);
					}
					else
					{
						EventLog.WriteEntry(this.ServiceName, "HIX Service does not set to start.", EventLogEntryType.Warning, 109);
					}

					if (generalSettings.Where(x => x.Parameter == "SRV_Run_UpdatePrice").Any() ? Convert.ToBoolean(generalSettings.Where(x => x.Parameter == "SRV_Run_UpdatePrice").FirstOrDefault().Value) : false)
					{
						this._elvonexUpdateDrugThread = new Thread(CheckUpdateDrugRequest);
						this._elvonexUpdateDrugThread.Start();
						EventLog.WriteEntry(this.ServiceName, "Start Thread : ElvoNexUpdateDrugThread ", EventLogEntryType.Information, 110);
					}
					else
					{
						EventLog.WriteEntry(this.ServiceName, "Update Price Service does not set to start.", EventLogEntryType.Warning, 111);
					}

					if (generalSettings.Where(x => x.Parameter == "SRV_Run_IranInsurance").Any() ? Convert.ToBoolean(generalSettings.Where(x => x.Parameter == "SRV_Run_IranInsurance").FirstOrDefault().Value) : false)
					{
						this._iranInsuranceThread = new Thread(CheckIranInsuranceRequest);
						this._iranInsuranceThread.Start();
						EventLog.WriteEntry(this.ServiceName, "Start Thread : IranInsuranceThread  ", EventLogEntryType.Information, 112);
					}
					else
					{
						EventLog.WriteEntry(this.ServiceName, "IranInsurance Service does not set to start.", EventLogEntryType.Warning, 113);
					}

					if (generalSettings.Where(x => x.Parameter == "SRV_Run_HIO").Any() ? Convert.ToBoolean(generalSettings.Where(x => x.Parameter == "SRV_Run_HIO").FirstOrDefault().Value) : false)
					{
						this._salamatInsuranceThread = new Thread(checkSalamatInsuranceRequest);
						this._salamatInsuranceThread.Start();
						EventLog.WriteEntry(this.ServiceName, "Start Thread : SalamatInsuranceThread  ", EventLogEntryType.Information, 114);
					}
					else
					{
						EventLog.WriteEntry(this.ServiceName, "SalamatInsurance Service does not set to start.", EventLogEntryType.Warning, 115);
					}

					if (generalSettings.Where(x => x.Parameter == "SRV_Run_KaraNotify").Any() ? Convert.ToBoolean(generalSettings.Where(x => x.Parameter == "SRV_Run_KaraNotify").FirstOrDefault().Value) : false)
					{
						this._elvonexNotifyThread = new Thread(checkNotifyRequest);
						this._elvonexNotifyThread.Start();
						EventLog.WriteEntry(this.ServiceName, "Start Thread : ElvoNexNotifyThread  ", EventLogEntryType.Information, 116);
					}
					else
					{
						EventLog.WriteEntry(this.ServiceName, "ElvoNexNotifyThread Service does not set to start.", EventLogEntryType.Warning, 117);
					}
				}

				else
				{
					EventLog.WriteEntry(this.ServiceName, "All Sevices are disabled ", EventLogEntryType.Warning, 121);
				}
			}
			catch (Exception ex)
			{
				EventLog.WriteEntry(this.ServiceName, "Stop Service Error : " + ex.Message, EventLogEntryType.Error, 122);
			}
		}

		#region Elvonex

		public void CheckHIXRegistrationStatus()
		{
			// The try sits inside the loop, so an exception is logged and polling continues. A
			// successful pass sleeps 20 s and then 20 s again in finally, about 40 s in all; a
			// failed pass waits 20 s.
			while (true)
			{
				try
				{
					HIXManager.Current.CheckHIXRequest();
					Thread.Sleep(20000);
				}
				catch (Exception ex)
				{
					EventLog.WriteEntry(this.ServiceName, "CheckHIXRegistrationStatus Error : " + ex.Message, EventLogEntryType.Error, 1100);
				}
				finally
				{
					Thread.Sleep(20000);
				}
			}
		}

		public void CheckUpdateDrugRequest()
		{
			try
			{
				// Here the loop sits inside the try, so passes run 10 s apart until the first
				// exception. That exception is logged as 1200, the finally waits 20 s, and the
				// thread then ends, so no further checks run until a restart.
				while (true)
				{
					UpdateDrugManager.Current.CheckRequest();
					Thread.Sleep(10000);
				}
			}
			catch (Exception ex)
			{
				EventLog.WriteEntry(this.ServiceName, "Update Price Error : " + ex.Message, EventLogEntryType.Error, 1200);
			}
			finally
			{
				Thread.Sleep(20000);
			}
		}

		private void CheckIranInsuranceRequest()
		{
			try
			{
				// The loop sits inside the try, with passes 10 s apart. The first exception is
				// logged as 1300, the finally waits 10 s, and the thread ends.
				while (true)
				{
					IranInsuranceManager.Current.CheckRequest();
					Thread.Sleep(10000);
				}
			}
			catch (Exception ex)
			{
				EventLog.WriteEntry(this.ServiceName, "Iran Insurance Request : " + ex.Message, EventLogEntryType.Error, 1300);
			}
			finally
			{
				Thread.Sleep(10000);
			}
		}

		private void checkSalamatInsuranceRequest()
		{
			try
			{
				// Passes run 20 s apart. The first exception is logged as 1400, the finally waits
				// 10 s, and the thread ends.
				while (true)
				{
					SalamatInsuranceManager.Current.CheckRequest();
					Thread.Sleep(20000);
				}
			}
			catch (Exception ex)
			{
				EventLog.WriteEntry(this.ServiceName, "Salamat Insurance Preparing Error : " + ex.Message, EventLogEntryType.Error, 1400);

			}
			finally
			{
				Thread.Sleep(10000);
			}
		}

		private void checkNotifyRequest()
		{
			// The try sits inside the loop, as in the HIX worker, so exceptions do not end
			// polling. A successful pass waits 30 s plus 60 s, 90 s in all; a failed pass waits 60
			// s.
			while (true)
			{
				try
				{
					NotifyManager.Current.CheckRequest();
					Thread.Sleep(30000);
				}
				catch (Exception ex)
				{
					EventLog.WriteEntry(this.ServiceName, "CheckNotifyRequest Error : " + ex.Message, EventLogEntryType.Error, 1500);
				}
				finally
				{
					Thread.Sleep(60000);
				}
			}
		}

		#endregion

		protected override void OnStop()
		{
			// Abort does not wait for the thread to finish. Each field is set to null after its
			// abort. Any exception in this block skips the remaining steps, including the disposal
			// of Transactions.Current, and is logged as 205.
			try
			{
				if(_elvonexHIXThread != null)
				{
					_elvonexHIXThread.Abort();
					_elvonexHIXThread = null;
					EventLog.WriteEntry(this.ServiceName, "ElvonexHIXThread Stopped .", EventLogEntryType.Information, 200);
				}
				if(_elvonexUpdateDrugThread != null)
				{
					_elvonexUpdateDrugThread.Abort();
					_elvonexUpdateDrugThread = null;
					EventLog.WriteEntry(this.ServiceName, "ElvonexUpdateDrugThread Stopped .", EventLogEntryType.Information, 201);
				}
				if(_iranInsuranceThread != null)
				{
					_iranInsuranceThread.Abort();
					_iranInsuranceThread = null;
					EventLog.WriteEntry(this.ServiceName, "IranInsuranceThread Stopped .", EventLogEntryType.Information, 202);
				}
				if(_salamatInsuranceThread != null)
				{
					_salamatInsuranceThread.Abort();
					_salamatInsuranceThread = null;
					EventLog.WriteEntry(this.ServiceName, "SalamatInsuranceThread Stopped .", EventLogEntryType.Information, 203);
				}
				if(_elvonexNotifyThread != null)
				{
					_elvonexNotifyThread.Abort();
					_elvonexNotifyThread = null;
					EventLog.WriteEntry(this.ServiceName, "ElvoNexNtify Thread Stopped .", EventLogEntryType.Information, 204);
				}
				Transactions.Current.Dispose();
			}
			catch (Exception ex)
			{
				EventLog.WriteEntry(this.ServiceName, "Stop Service Error : " + ex.Message, EventLogEntryType.Error, 205);
			}
		}
    }
}
