/*
 * Starts a throwaway PostgreSQL cluster for the UPService tests and gives them helpers to run SQL,
 * create company databases from the shipped schema and write the config files the services read.
 * The constructor runs initdb and pg_ctl, creates sysdb and the owner1 role, and loads sys.sql.
 * Dispose stops the server and deletes its folder. The cluster commands run as postgres when the
 * tests run as root.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Npgsql;
using Xunit;

namespace Enterprise.Tests
{
    // A private PostgreSQL cluster on a free loopback port in a temp folder, run by the user postgres
    // when the tests run as root, with the system database "sysdb" loaded from 004_UPService/db.
    // It also writes the UPService.config and UPNotify.config the managers read.
    public sealed class UPServiceDatabase : IDisposable
    {
        const string PgBin = "/usr/lib/postgresql/15/bin/";
        readonly string dir = Path.Combine("/tmp", "upservice_pg_" + Path.GetRandomFileName());
        readonly bool root = Environment.UserName == "root";
        /// <summary>
        /// The port is chosen once, when the fixture is built; the probe listener is closed so
        /// postgres can bind the port.
        /// </summary>
        public readonly int Port = FreePort();
        public string Server { get { return "127.0.0.1," + Port; } }

        public UPServiceDatabase()
        {
            Directory.CreateDirectory(dir);
            // As root, the folder is handed to postgres, which then runs initdb and the server,
            // since initdb refuses to run as root.
            if (root) Run("chown", "postgres " + dir, false);
            Run(PgBin + "initdb", "-D " + dir + "/data -U postgres --auth=trust -E UTF8", true);
            // -w waits until the server accepts connections. The socket goes in the temp folder,
            // only loopback is listened on, and fsync is off because the data is thrown away.
            Run(PgBin + "pg_ctl", "-D " + dir + "/data -l " + dir + "/log -s -w -o \"-p " + Port + " -k " + dir + " -c listen_addresses=127.0.0.1 -c fsync=off\" start", true);
            Execute("postgres", "CREATE DATABASE sysdb; CREATE ROLE owner1 LOGIN SUPERUSER;");
            Execute("sysdb", File.ReadAllText(Shipped("sys.sql")));
            WriteConfig("UPService");
            WriteConfig("UPNotify");
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static string Shipped(string name)
        {
            // Walks up from the test binaries until a folder holding 004_UPService is found, then
            // returns the named file in its db folder.
            var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(folder.FullName, "004_UPService"))) folder = folder.Parent;
            return Path.Combine(folder.FullName, "004_UPService", "db", name);
        }

        void Run(string file, string arguments, bool asPostgres)
        {
            // As root, the command runs through runuser as postgres. Its exit code must be 0, and
            // the failure message names the command.
            var start = new ProcessStartInfo(asPostgres && root ? "runuser" : file, asPostgres && root ? "-u postgres -- " + file + " " + arguments : arguments)
            {
                UseShellExecute = false,
                WorkingDirectory = dir,
            };
            using (var process = Process.Start(start))
            {
                process.WaitForExit();
                Assert.True(process.ExitCode == 0, file + " " + arguments);
            }
        }

        public string ConnectionString(string database)
        {
            // Trust authentication needs no password; with pooling off, each connection really
            // closes when it is disposed.
            return "Host=127.0.0.1;Port=" + Port + ";Username=postgres;Database=" + database + ";Pooling=false";
        }

        public void Execute(string database, string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString(database)))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        // A new company database with the shipped schema and the given rows.
        public void CompanyDB(string name, string rows)
        {
            // The database is created first; its schema and the given rows then go in one batch,
            // rows after schema.
            Execute("postgres", "CREATE DATABASE " + name);
            Execute(name, File.ReadAllText(Shipped("company.sql")) + rows);
        }

        // Writes CfgName.config beside the tests with the database settings and the given ones.
        public void WriteConfig(string cfgName, params string[] keyValues)
        {
            var sb = new StringBuilder("<configuration><appSettings>");
            sb.AppendFormat("<add key='SQLServer' value='{0}'/><add key='SQLDatabase' value='sysdb'/><add key='SQLLogin' value='postgres'/>", Server);
            // keyValues come in key, value pairs. For example, WriteConfig("UPNotify",
            // "FirstTimer", "0") adds one key after the three database keys, and no pairs leaves
            // just those three.
            for (int i = 0; i < keyValues.Length; i += 2) sb.AppendFormat("<add key='{0}' value='{1}'/>", keyValues[i], keyValues[i + 1]);
            sb.Append("</appSettings></configuration>");
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, cfgName + ".config"), sb.ToString());
        }

        public void Dispose()
        {
            // Pools are cleared before the immediate stop, and the folder is deleted once the
            // server is down.
            NpgsqlConnection.ClearAllPools();
            Run(PgBin + "pg_ctl", "-D " + dir + "/data -s -w -m immediate stop", true);
            Directory.Delete(dir, true);
        }
    }

    /// <summary>
    /// xUnit builds one UPServiceDatabase for all classes in this collection and disposes it after
    /// the last one.
    /// </summary>
    [CollectionDefinition("UPService database")]
    public class UPServiceDatabaseCollection : ICollectionFixture<UPServiceDatabase> { }
}
