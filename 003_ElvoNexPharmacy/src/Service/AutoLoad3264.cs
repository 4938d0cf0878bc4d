/*
 * Adds an AssemblyResolve handler that loads a bitness-specific copy of one named assembly from a
 * folder when the runtime cannot find it. A 32-bit process (IntPtr.Size 4) resolves "Foo" to
 * Foo.x86.dll, and any other size resolves it to Foo.x64.dll. Register must run before the first
 * use of that assembly. Other names return null and fall through to other resolvers.
 */
using System;
using System.IO;
using System.Reflection;

namespace ElvoNex.Pharmacy.Service
{
    public static class AutoLoad3264
    {
        public static void Register(string assemblyName, string executableFolder = null)
        {
            if (executableFolder == null)
            {
                executableFolder = System.Windows.Forms.Application.StartupPath + @"\dlls\";
            }
            System.Diagnostics.EventLog.WriteEntry("ElvoNexPharmacyService", $"ExecutableFolder = {executableFolder}", System.Diagnostics.EventLogEntryType.Information, 8899);
            AppDomain.CurrentDomain.AssemblyResolve += (_, e) =>
            {
                var requestedAssemblyName = new AssemblyName(e.Name);

                if (string.Compare(assemblyName, requestedAssemblyName.Name, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    string assemblyPath = Path.Combine(executableFolder ?? ".", $"{assemblyName}.{(IntPtr.Size == 4 ? "x86" : "x64")}.dll");

                    return Assembly.LoadFile(assemblyPath);
                }
                return null;
            };
        }
    }
}
