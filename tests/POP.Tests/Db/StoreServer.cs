using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace POP.Tests.Db
{
    /// <summary>
    /// Test fixture: starts the store database stand-in (stubs/SqlServer, built with the solution) on a free
    /// loopback port over a fresh data folder, and stops it when the tests are done.
    /// </summary>
    public sealed class StoreServer : IDisposable
    {
        #region Fields

        private readonly Process _process;

        #endregion

        #region Properties

        /// <summary>The loopback port the stand-in listens on.</summary>
        public int Port { get; }

        /// <summary>The temporary data folder (one SQLite file per database).</summary>
        public string DataFolder { get; }

        /// <summary>The database the connection string names.</summary>
        public string Database { get; } = "Store";

        /// <summary>A SqlClient connection string to the store database on the stand-in.</summary>
        public string ConnectionString
        {
            get { return ConnectionStringFor(Database); }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Starts the built stand-in and waits until it accepts connections.
        /// </summary>
        public StoreServer()
        {
            string l_Dll = Path.Combine(FindRoot(), "stubs", "SqlServer", "bin", Configuration, "net10.0", "SqlServer.dll");
            if (!File.Exists(l_Dll))
            {
                throw new FileNotFoundException("The database stand-in is not built.", l_Dll);
            }
            Port = FreePort();
            DataFolder = Path.Combine(Path.GetTempPath(), "popdb-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataFolder);
            var l_Info = new ProcessStartInfo("dotnet", "\"" + l_Dll + "\" " + Port + " \"" + DataFolder + "\"")
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = false,
                RedirectStandardError = false,
            };
            _process = Process.Start(l_Info);
            DateTime l_Until = DateTime.UtcNow.AddSeconds(30);
            while (true)
            {
                try
                {
                    using (var l_Client = new TcpClient())
                    {
                        l_Client.Connect(IPAddress.Loopback, Port);
                        break;
                    }
                }
                catch (SocketException)
                {
                    if (_process.HasExited || DateTime.UtcNow > l_Until)
                    {
                        Dispose();
                        throw new InvalidOperationException("The database stand-in did not start.");
                    }
                    Thread.Sleep(100);
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The connection string to another database on the same stand-in.
        /// </summary>
        public string ConnectionStringFor(string p_Database)
        {
            return "Data Source=127.0.0.1," + Port + ";Initial Catalog=" + p_Database + ";User ID=sa;Password=sa;";
        }

        /// <summary>
        /// Stops the stand-in and removes its data folder.
        /// </summary>
        public void Dispose()
        {
            // Pooled connections to this stand-in die with it; a later stand-in may get the same port.
            // So does the program's shared connection, which would else be reopened to this one.
            MELDADEX.POP.ClsConnection.CloseConnection();
            System.Data.SqlClient.SqlConnection.ClearAllPools();
            try
            {
                if (!_process.HasExited)
                {
                    _process.Kill();
                    _process.WaitForExit(5000);
                }
            }
            catch (InvalidOperationException)
            {
            }
            _process.Dispose();
            try
            {
                Directory.Delete(DataFolder, true);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        private static string Configuration
        {
            get
            {
#if DEBUG
                return "Debug";
#else
                return "Release";
#endif
            }
        }

        private static string FindRoot()
        {
            string l_Dir = AppDomain.CurrentDomain.BaseDirectory;
            while (l_Dir != null && !File.Exists(Path.Combine(l_Dir, "POP.sln")))
            {
                l_Dir = Path.GetDirectoryName(l_Dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            if (l_Dir == null)
            {
                throw new DirectoryNotFoundException("POP.sln not found above " + AppDomain.CurrentDomain.BaseDirectory);
            }
            return l_Dir;
        }

        private static int FreePort()
        {
            var l_Listener = new TcpListener(IPAddress.Loopback, 0);
            l_Listener.Start();
            int l_Port = ((IPEndPoint)l_Listener.LocalEndpoint).Port;
            l_Listener.Stop();
            return l_Port;
        }

        #endregion
    }
}
