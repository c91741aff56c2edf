/*
 * Starts a separate server process from the stubs build on a loopback port, waits for its first
 * line of output, then rewrites SQLConnectionString in the test assembly's config so the code
 * under test connects to that server. DatabaseCollection makes this an xUnit collection fixture:
 * every test class marked [Collection("Database")] shares one instance, created before the first
 * of those tests and disposed after the last. Because parallel runs are turned off for the
 * assembly, those tests use the one database in turn. Dispose closes the server's standard input
 * and kills the process if it is still running five seconds later.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Services.DAL.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in (stubs/) on a free port for the test run, loads db/*.sql into it,
    /// and points the tests' .config at it.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        /// <summary>
        /// Child process whose redirected standard output reports readiness and whose standard
        /// input is closed to stop it.
        /// </summary>
        private readonly Process server;

        public StandIn()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binary folder until a parent folder contains stubs; the db
            // folder and the server dll are then found relative to that root.
            while (!Directory.Exists(Path.Combine(root, "stubs")))
                root = Path.GetDirectoryName(root);
            // Port 0 makes the OS choose a free loopback port; the listener is stopped once the
            // number is read so the child can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            string dll = Path.Combine(root, "stubs", "bin", "Debug", "net10.0", "SqlServerStandIn.dll");
            // Passes the dll, the port and the db folder as arguments, quoting each path so it
            // survives spaces.
            ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + dll + "\" " + port + " \"" + Path.Combine(root, "db") + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            server = Process.Start(start);
            // Blocks until the child prints its first line; null means its output closed before
            // any line was written.
            string line = server.StandardOutput.ReadLine();
            if (line == null || !line.StartsWith("listening on"))
                throw new InvalidOperationException("the SQL Server stand-in did not start: " + line);

            // Opens the running AppDomain's own config file, so Save below writes back to the file
            // the tests read.
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(
                new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile },
                ConfigurationUserLevel.None);
            config.ConnectionStrings.ConnectionStrings["SQLConnectionString"].ConnectionString =
                "Data Source=127.0.0.1," + port + ";Initial Catalog=Services;User ID=sa;Password=sa;Encrypt=false";
            config.Save();
            ConfigurationManager.RefreshSection("connectionStrings");
            // Mono's RefreshSection does not reread the file: drop the configuration it cached at start.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            FieldInfo cached = system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance);
            // Clears the cache only when the field exists; where it does not exist, this step does
            // nothing.
            if (cached != null)
                cached.SetValue(system, null);
        }

        /// <summary>
        /// Closing standard input is the stop signal; WaitForExit(5000) gives the child five
        /// seconds before Kill.
        /// </summary>
        public void Dispose()
        {
            server.StandardInput.Close();
            if (!server.WaitForExit(5000))
                server.Kill();
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<StandIn>
    {
    }
}
