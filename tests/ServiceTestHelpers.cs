/*
 * Shared fixtures for the service tests. StandInServers starts a local web service program under
 * mono. That program answers from XML files in a temp folder, which Write fills before a call.
 * WithSupportedPharmacy puts a small HTTP relay on port 8736 in front of that program for the
 * length of one action. ServiceRegistry points the service's registry values at the test database
 * and puts the earlier values back on Dispose. The process starts in the constructor and is killed
 * in Dispose, so a file written during one test stays in place for later tests that share the
 * fixture.
 */
using ElvoNex.Pharmacy.Models;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace ElvoNex.Tests
{
    /// <summary>
    /// The web service stand-ins on 127.0.0.1:8731 (the service's default addresses), answering
    /// from a data folder of their own.
    /// </summary>
    public sealed class StandInServers : IDisposable
    {
        public const string Url = "http://127.0.0.1:8731/";
        /// <summary>
        /// The folder path is fixed, so every run uses the same folder. The constructor deletes its
        /// files, though not its subfolders, so answers left from an earlier run cannot be served.
        /// </summary>
        public readonly string Data = Path.Combine(Path.GetTempPath(), "elvonex-service-tests");
        private readonly Process _server;

        public StandInServers()
        {
            Directory.CreateDirectory(Data);
            foreach (var file in Directory.GetFiles(Data))
                File.Delete(file);
            // CodeBase is a file URI, so LocalPath turns it into a path. The server build is then
            // found three folders up from the test assembly.
            string exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(StandInServers).Assembly.CodeBase).LocalPath), "../../../stubs/WebServices/bin/Debug/WebServices.exe");
            // The arguments are the program, the prefix to listen on and the data folder. They are
            // quoted so that spaces in temp paths survive. Output is redirected so that the next
            // line can wait on it.
            _server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + Url + " \"" + Data + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Construction blocks until the server prints its first line, so tests do not call it
            // before it has started. If the process ends first, ReadLine returns null and
            // construction goes on.
            _server.StandardOutput.ReadLine();
            // The rest of the output is drained in the background so that a full pipe cannot stall
            // the server.
            Task.Run(() => _server.StandardOutput.ReadToEnd());
        }

        public void Write(string name, string xml)
        {
            // The name gets ".xml" appended, so Write("GetDrugCoding.1", …) creates or overwrites
            // GetDrugCoding.1.xml in the data folder.
            File.WriteAllText(Path.Combine(Data, name + ".xml"), xml);
        }

        public void Dispose()
        {
            _server.Kill();
            // Waiting after Kill means the process has ended before Dispose returns.
            _server.WaitForExit();
        }

        /// <summary>
        /// A sync server of the test's own that says the pharmacy is supported and passes every
        /// other call on to the stand-in, for as long as the action runs.
        /// </summary>
        public static void WithSupportedPharmacy(Action action)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:8736/");
            listener.Start();
            // The relay serves one request at a time on a pool thread. The task is never awaited;
            // the loop simply ends once the listener is closed.
            var serving = Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    // Once the listener is closed in the finally below, the blocked GetContext
                    // fails with HttpListenerException, and returning here ends the loop.
                    try { context = listener.GetContext(); } catch (HttpListenerException) { return; }
                    string request = new StreamReader(context.Request.InputStream).ReadToEnd();
                    // A body that mentions CheckPharmacySupport gets a canned SOAP reply with the
                    // result true. Any other body is posted unchanged to the sync endpoint of the
                    // local server and its reply is passed back, so only the support check differs
                    // from the plain server.
                    var answer = request.Contains("CheckPharmacySupport")
                        ? "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><CheckPharmacySupportResponse xmlns=\"http://tempuri.org/\"><CheckPharmacySupportResult>true</CheckPharmacySupportResult></CheckPharmacySupportResponse></soap:Body></soap:Envelope>"
                        : new WebClient { Headers = { [HttpRequestHeader.ContentType] = "text/xml; charset=utf-8" } }.UploadString(Url + "ElvoNexSync", request);
                    var bytes = System.Text.Encoding.UTF8.GetBytes(answer);
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            });
            // The static sync address is pointed at the relay. The finally restores the fixture's
            // address even when the action throws.
            ElvoNexSyncService.Address = "http://127.0.0.1:8736/ElvoNexSync";
            try
            {
                action();
            }
            finally
            {
                ElvoNexSyncService.Address = Url + "ElvoNexSync";
                listener.Close();
            }
        }
    }

    /// <summary>
    /// The registry values the service reads, set for a test and put back afterwards.
    /// </summary>
    public sealed class ServiceRegistry : IDisposable
    {
        /// <summary>
        /// This path lies under Wow6432Node in HKLM, so writing to it needs rights on the local
        /// machine hive.
        /// </summary>
        private const string DatabaseKey = @"SOFTWARE\Wow6432Node\LanlaBex\ElvoNexPharmacyService";
        private const string HIXKey = @"SYSTEM\CurrentControlSet\Services\ElvoNexHIX";
        /// <summary>
        /// These fields hold the previous values, or null where a value was absent, so that Dispose
        /// can choose between restoring and deleting.
        /// </summary>
        private readonly object _server, _database;

        public ServiceRegistry(bool withElvoNexHIX = false)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(DatabaseKey))
            {
                // The old values are read before being overwritten. GetValue gives null for a
                // value that does not exist.
                _server = key.GetValue("ServerName");
                _database = key.GetValue("DataBaseName");
                key.SetValue("ServerName", TestDatabase.Server);
                key.SetValue("DataBaseName", TestDatabase.Year);
            }
            // The HIX service key is written only on request, so a test can make the service look
            // as if HIX is installed.
            if (withElvoNexHIX)
                using (var key = Registry.LocalMachine.CreateSubKey(HIXKey))
                    key.SetValue("Name", "ElvoNexHIX");
        }

        public void Dispose()
        {
            // The false argument means no exception is thrown when the key is absent.
            Registry.LocalMachine.DeleteSubKeyTree(HIXKey, false);
            using (var key = Registry.LocalMachine.CreateSubKey(DatabaseKey))
            {
                // A value that did not exist before is deleted rather than left at the test
                // setting.
                if (_server == null) key.DeleteValue("ServerName", false); else key.SetValue("ServerName", _server);
                if (_database == null) key.DeleteValue("DataBaseName", false); else key.SetValue("DataBaseName", _database);
            }
        }
    }
}
