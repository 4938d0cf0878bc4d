/*
 * Runs the PIS exchange as an endless process. It reads the database server and name from the
 * registry, connects and logs the SDK version (event 1700). Any startup failure logs event 1701
 * and ends Main. After that, the medication terminology is fetched once. Then the four exchange
 * jobs run in a fixed order every round, and each runs inside Run, so one failing job is logged
 * (event 1702) without stopping the others or the loop.
 */
using ElvoNex.Pharmacy.Models;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Threading;

namespace ElvoNex.PIS.Manager
{
    class Program : BaseManager
    {
        /// <summary>
        /// Connects to the database the service's registry key names, then runs the exchange
        /// rounds every ten seconds until the process ends.
        /// </summary>
        static void Main()
        {
            PISManager manager;
            try
            {
                // A 64-bit system reads the key under Wow6432Node. A missing key or value throws
                // here, and the catch below reports it.
                using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(Environment.Is64BitOperatingSystem ? @"SOFTWARE\Wow6432Node\LanlaBex\ElvoNexPharmacyService" : @"SOFTWARE\LanlaBex\ElvonexPharmacyService"))
                    Connection.Make(rk.GetValue("ServerName").ToString(), rk.GetValue("DataBaseName").ToString());
                manager = PISManager.Current;
                EventLog.WriteEntry(ServiceName, string.Format("PIS SDK Version : {0} , Type : {1} , Full Version : {2}",
                    PISManager.GetSDKVersionInfo(), PISManager.GetSDKType(), PISManager.GetSDKFullVersion()), EventLogEntryType.Information, 1700);
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(ServiceName, "PIS Manager Start Error : " + ex.Message, EventLogEntryType.Error, 1701);
                return;
            }

            // Runs once per process start, before the first round, not on every round.
            Run(manager.GetMedicationTerminology);
            while (true)
            {
                Run(manager.GetAllPrescriptionByHID);
                Run(manager.CheckPrescription);
                Run(manager.SendPrescription);
                Run(manager.GetActivePrescription);
                // The ten-second pause comes after all four jobs, so a slow job stretches the time
                // between rounds.
                Thread.Sleep(10000);
            }
        }

        private static void Run(Action job)
        {
            try
            {
                job();
            }
            catch (Exception ex)
            {
                // job.Method.Name gives the name of the bound method, for example
                // SendPrescription, so the log entry shows which job failed.
                EventLog.WriteEntry(ServiceName, string.Format("PIS Manager {0} Error : {1}", job.Method.Name, ex.Message), EventLogEntryType.Error, 1702);
            }
        }
    }
}
