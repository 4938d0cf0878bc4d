// Stand-in for System.ServiceProcess, Windows' service control manager, which Mono does not
// implement. Services are kept as on Windows in the registry under
// HKLM\SYSTEM\CurrentControlSet\Services\<name> (ImagePath, DisplayName, Start); a running service
// records its process id there as ProcessId, and a stop is asked for by removing that value. Mono's
// registry keeps key names in lower case, so each key also holds the service's name as Name.
using Microsoft.Win32;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.ServiceProcess
{
    public enum ServiceAccount { LocalSystem }

    public enum ServiceStartMode { Automatic = 2 }

    public enum ServiceControllerStatus { Stopped = 1, StartPending, StopPending, Running }

    internal static class Services
    {
        public const string Key = @"SYSTEM\CurrentControlSet\Services";

        public static RegistryKey Open(string name, bool writable = false) =>
            Registry.LocalMachine.OpenSubKey(Key + @"\" + name, writable);

        public static bool Registered(string name)
        {
            using (var key = Open(name))
                return key != null;
        }

        public static int ProcessId(string name)
        {
            using (var key = Open(name))
                return Convert.ToInt32(key?.GetValue("ProcessId") ?? 0);
        }

        public static bool Runs(int processId)
        {
            try
            {
                return processId != 0 && !Process.GetProcessById(processId).HasExited;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Run calls OnStart, records the process and runs until a stop is asked for (through
    /// ServiceController, Stop or Ctrl+C), then calls OnStop.
    /// </summary>
    public class ServiceBase : Component
    {
        private readonly ManualResetEvent _stopped = new ManualResetEvent(false);
        private int _stopping;

        public string ServiceName { get; set; }

        protected virtual void OnStart(string[] args) { }

        protected virtual void OnStop() { }

        public void Stop()
        {
            if (Interlocked.Exchange(ref _stopping, 1) == 1)
                return;
            OnStop();
            using (var key = Services.Open(ServiceName, true))
                if (Convert.ToInt32(key?.GetValue("ProcessId") ?? 0) == Process.GetCurrentProcess().Id)
                    key.DeleteValue("ProcessId");
            _stopped.Set();
        }

        public static void Run(ServiceBase[] services)
        {
            var processId = Process.GetCurrentProcess().Id;
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                foreach (var service in services)
                    service.Stop();
            };
            foreach (var service in services)
            {
                using (var key = Services.Open(service.ServiceName, true))
                    key?.SetValue("ProcessId", processId);
                service.OnStart(Environment.GetCommandLineArgs().Skip(1).ToArray());
            }
            while (!services.All(s => s._stopped.WaitOne(500)))
            {
                foreach (var service in services.Where(s => s._stopping == 0 && Services.Registered(s.ServiceName) && Services.ProcessId(s.ServiceName) != processId))
                    service.Stop();
            }
        }
    }

    public class ServiceController
    {
        private Process _started;
        private int _stoppingProcessId;

        public ServiceController(string name)
        {
            ServiceName = name;
            MachineName = ".";
        }

        public string ServiceName { get; }

        public string MachineName { get; set; }

        public ServiceControllerStatus Status
        {
            get
            {
                if (Services.Runs(Services.ProcessId(ServiceName)))
                    return ServiceControllerStatus.Running;
                if (Services.Runs(_stoppingProcessId))
                    return ServiceControllerStatus.StopPending;
                return _started != null && !_started.HasExited ? ServiceControllerStatus.StartPending : ServiceControllerStatus.Stopped;
            }
        }

        public static ServiceController[] GetServices()
        {
            using (var key = Registry.LocalMachine.OpenSubKey(Services.Key))
                return (key?.GetSubKeyNames() ?? new string[0]).Select(name =>
                {
                    using (var service = key.OpenSubKey(name))
                        return new ServiceController(service.GetValue("Name") as string ?? name);
                }).ToArray();
        }

        /// <summary>
        /// Starts the registered program under Mono.
        /// </summary>
        public void Start()
        {
            string imagePath;
            using (var key = Services.Open(ServiceName))
                imagePath = key?.GetValue("ImagePath") as string ?? throw new InvalidOperationException("Service " + ServiceName + " was not found.");
            _started = Process.Start(new ProcessStartInfo("mono", imagePath) { UseShellExecute = false });
        }

        public void Stop()
        {
            _stoppingProcessId = Services.ProcessId(ServiceName);
            using (var key = Services.Open(ServiceName, true))
                key?.DeleteValue("ProcessId", false);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            while (Status != desiredStatus)
                Thread.Sleep(250);
        }
    }

    public class ServiceProcessInstaller : Installer
    {
        public ServiceAccount Account { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// Installing writes the service's key, so Mono's installutil registers the service;
    /// uninstalling removes it.
    /// </summary>
    public class ServiceInstaller : Installer
    {
        /// <summary>
        /// Mono's installutil runs only the outer installer, whose Install does not run the ones it
        /// holds, so at the end of an installutil run this one does its own part.
        /// </summary>
        public ServiceInstaller()
        {
            AppDomain.CurrentDomain.ProcessExit += (sender, e) =>
            {
                if (Parent == null || !AppDomain.CurrentDomain.FriendlyName.StartsWith("installutil", StringComparison.OrdinalIgnoreCase))
                    return;
                if (Environment.GetCommandLineArgs().Any(a => new[] { "/u", "-u", "/uninstall", "-uninstall" }.Contains(a.ToLower())))
                    Uninstall(null);
                else
                    Install(new Hashtable());
            };
        }

        public string ServiceName { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public ServiceStartMode StartType { get; set; }

        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);
            using (var key = Registry.LocalMachine.CreateSubKey(Services.Key + @"\" + ServiceName))
            {
                key.SetValue("Name", ServiceName);
                key.SetValue("ImagePath", "\"" + Parent.GetType().Assembly.Location + "\"");
                key.SetValue("DisplayName", DisplayName ?? ServiceName);
                key.SetValue("Start", (int)StartType);
            }
        }

        public override void Uninstall(IDictionary savedState)
        {
            base.Uninstall(savedState);
            Registry.LocalMachine.DeleteSubKeyTree(Services.Key + @"\" + ServiceName, false);
        }
    }
}
