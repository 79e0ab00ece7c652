/*
 * Tests the UP notification service against the shared PostgreSQL fixture: maintenance of old
 * requests, the layout of notification mail bodies, and a full service run that purges requests
 * and mails through a local SMTP sink. Each database test creates its own company database with
 * CompanyDB and reads the results back with plain Npgsql queries. Requests lists the remaining
 * request GUIDs, and Pending counts unsent notifications. The service run also rewrites the sysdb
 * company list and UPNotify.config, and it puts the config back to its database-only form in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Npgsql;
using UPNotify;
using UPService;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The shared cluster comes in through the constructor; every test here uses the same server
    /// and creates its own database on it.
    /// </summary>
    [Collection("UPService database")]
    public class UPNotifyTests
    {
        readonly UPServiceDatabase db;

        public UPNotifyTests(UPServiceDatabase db)
        {
            this.db = db;
        }

        // An SMTP sink on a free loopback port that keeps each message it receives.
        sealed class SmtpSink : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system pick a free loopback port, and Port reads it back once the
            /// listener is started.
            /// </summary>
            readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            public readonly List<string> Messages = new List<string>();
            public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

            public SmtpSink()
            {
                listener.Start();
                // Serve runs in the background and handles one connection at a time until Dispose
                // stops the listener.
                Task.Run(() => Serve());
            }

            void Serve()
            {
                try
                {
                    while (true)
                    {
                        using (var client = listener.AcceptTcpClient())
                        using (var stream = client.GetStream())
                        {
                            var reader = new StreamReader(stream, Encoding.ASCII);
                            var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                            // The sink answers the greeting and every command with a success code;
                            // only DATA and QUIT change the flow.
                            writer.WriteLine("220 sink");
                            StringBuilder data = null;
                            string line;
                            while ((line = reader.ReadLine()) != null)
                            {
                                // Inside DATA each line is kept until a lone ".", which ends the
                                // message, stores it and acknowledges it. Messages is also read by
                                // the test thread, so the add is locked.
                                if (data != null)
                                {
                                    if (line != ".") { data.AppendLine(line); continue; }
                                    lock (Messages) Messages.Add(data.ToString());
                                    data = null;
                                    writer.WriteLine("250 kept");
                                }
                                else if (line.StartsWith("DATA", StringComparison.OrdinalIgnoreCase)) { data = new StringBuilder(); writer.WriteLine("354 go on"); }
                                else if (line.StartsWith("QUIT", StringComparison.OrdinalIgnoreCase)) { writer.WriteLine("221 bye"); break; }
                                else writer.WriteLine("250 ok");
                            }
                        }
                    }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
                catch (InvalidOperationException) { }
            }

            public void Dispose()
            {
                // Stopping the listener makes the blocked accept throw; Serve catches that
                // exception and ends.
                listener.Stop();
            }
        }

        MIVANOCompany Company(string database)
        {
            // The first argument is the upper-cased database name, e.g. "MAINT" for "maint", which
            // is the name the maintenance log lines carry.
            return new MIVANOCompany(database.ToUpperInvariant(), db.Server, database, "owner1", 0);
        }

        static string Request(string guid, int hoursAgo, char status)
        {
            // Builds one INSERT whose request date is hoursAgo hours before the server's local
            // time. For example, Request("d200", 200, '2') dates d200 200 hours back with status
            // '2'.
            return "INSERT INTO \"UP_OnLine_Requests\" (\"RequestGUID\", \"RequestUser\", \"RequestDate\", \"Status\") VALUES ('" + guid +
                "', 'owner1', localtimestamp - interval '" + hoursAgo + " hours', '" + status + "');";
        }

        List<string> Requests(string database)
        {
            var guids = new List<string>();
            using (var connection = new NpgsqlConnection(db.ConnectionString(database)))
            using (var command = new NpgsqlCommand("SELECT \"RequestGUID\" FROM \"UP_OnLine_Requests\" ORDER BY 1", connection))
            {
                connection.Open();
                // ORDER BY 1 sorts by GUID, so the expected lists below are alphabetical.
                using (var reader = command.ExecuteReader()) while (reader.Read()) guids.Add(reader.GetString(0));
            }
            return guids;
        }

        [Fact]
        public void MaintenanceDeletesOnlyFailedAndDoneRequestsOlderThanTheirKeepHours()
        {
            // Per the log lines, status '3' is failed and '2' is done. f800 and d200 must go while
            // f700 and d100 stay, so the failed cutoff lies between 700 and 800 hours and the done
            // cutoff between 100 and 200. w999, with status '0', stays despite its age.
            db.CompanyDB("maint", Request("f800", 800, '3') + Request("f700", 700, '3') + Request("d200", 200, '2') +
                Request("d100", 100, '2') + Request("w999", 999, '0'));
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UPNotify.log");
            // The log is deleted first so that only this run's two lines are read.
            File.Delete(log);

            new UPDBMaintenanceTask(new UPNotifyManager(false), Company("maint")).DBMaintenance();

            Assert.Equal(new[] { "d100", "f700", "w999" }, Requests("maint"));
            string[] lines = File.ReadAllLines(log);
            Assert.Equal(2, lines.Length);
            Assert.EndsWith("Information 274: MAINT: 1 failed requests deleted.", lines[0]);
            Assert.EndsWith("Information 274: MAINT: 1 done requests deleted.", lines[1]);
        }

        [Fact]
        public void MailBodyKeepsItsOrderAndHidesTheRequestWithoutGUID()
        {
            var manager = new UPNotifyManager(false);
            var start = new DateTime(2026, 3, 2, 10, 0, 0);
            var mail = new UPMailTask(manager, "s", "C1", 2, "anna", start, "n-1");
            mail.SetRequest("bob", start, "Import", start, "r-1");
            mail.SetTask("IMP", "Salary import", 3);
            // Response start and end are 330 s apart, which the Ended line shows as elapsed
            // 00:05:30.
            mail.SetResponse(start, start.AddSeconds(330), 10, 9, 1, "One row rejected");
            mail.SetResponseLog("imp.log", 1, 2, 3);
            string[] lines = mail.Body.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            string[] starts = { "Company: C1", "Notification 2 (Failure) for anna", "Request: Import", "Task: Salary import (IMP), step 3",
                "Response: ", "Ended: ", "\tRecords: 10, done 9, bad 1", "\tMessage: One row rejected", "\tLog: imp.log, errors 1, warnings 2, messages 3" };
            Assert.Equal(starts.Length, lines.Length);
            for (int i = 0; i < starts.Length; i++) Assert.StartsWith(starts[i], lines[i]);
            Assert.EndsWith("elapsed 00:05:30", lines[5]);

            // Without SetRequest the body has only the company and notification lines, even though
            // a task is set. Notification 1 reads Success where 2 read Failure.
            var bare = new UPMailTask(manager, "s", "C1", 1, "anna", start, "n-2");
            bare.SetTask("IMP", "Salary import", 3);
            lines = bare.Body.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(2, lines.Length);
            Assert.Equal("Company: C1", lines[0]);
            Assert.StartsWith("Notification 1 (Success) for anna", lines[1]);
        }

        [Fact]
        public void ServiceRunPurgesAndMailsTheNotificationsTheWorkerAsksFor()
        {
            // The company has worker 7 with mail w@localhost, a failed request 800 hours old and a
            // done one 1 hour old, and two unsent notifications: n-1 for r-1 and n-2 for old.
            db.CompanyDB("notify", "INSERT INTO \"TB_DBMark\" VALUES ('SpeedUP', 'UP_OnLine', 51, '1');" +
                "INSERT INTO \"RM_Workers\" VALUES (7, 'B1', 'owner1', 'w@localhost');" +
                "INSERT INTO \"K2_Parameters_UP_OnLine\" VALUES ('B1', 7, NULL, NULL, NULL, NULL, NULL, '1', '0');" +
                Request("old", 800, '3') + Request("r-1", 1, '2') +
                "INSERT INTO \"UP_OnLine_Notify\" VALUES ('n-1', 1, 'owner1', localtimestamp, 'r-1', NULL), ('n-2', 2, 'owner1', localtimestamp, 'old', NULL);");
            // sysdb lists only N1, pointing at this database, so the service run works on this
            // company alone.
            db.Execute("sysdb", "DELETE FROM \"MSD_Companies\"; INSERT INTO \"MSD_Companies\" VALUES ('N1', '" + db.Server + "', 'notify', 'owner1', 'pw', 30)");
            using (var sink = new SmtpSink())
            {
                // The config is written before the manager is created and started, with the SMTP
                // host and port of the sink.
                db.WriteConfig("UPNotify", "FirstTimer", "0", "MailSmtpHost", "127.0.0.1", "MailSmtpPort", sink.Port.ToString());
                var manager = new UPNotifyManager(false);
                try
                {
                    manager.Start();
                    // Polls every 200 ms, up to 300 times (about 60 s), while any notification
                    // still has no SentDate.
                    for (int i = 0; i < 300 && Pending() > 0; i++) Thread.Sleep(200);
                }
                finally
                {
                    manager.Stop();
                    // Rewrites UPNotify.config with only the database keys, so later tests don't
                    // see the sink's port.
                    db.WriteConfig("UPNotify");
                }
                // Both notifications must be marked sent, yet only one mail is expected, for n-1
                // and its request r-1. The purge must also have removed the old failed request.
                Assert.Equal(0, Pending());
                string message = Assert.Single(sink.Messages);
                Assert.Contains("To: w@localhost", message);
                Assert.Contains("Subject: UP OnLine N1: Success", message);
                Assert.Contains("Company: N1", message);
                Assert.Contains("GUID r-1", message);
            }
            Assert.Equal(new[] { "r-1" }, Requests("notify"));
        }

        long Pending()
        {
            using (var connection = new NpgsqlConnection(db.ConnectionString("notify")))
            using (var command = new NpgsqlCommand("SELECT count(*) FROM \"UP_OnLine_Notify\" WHERE \"SentDate\" IS NULL", connection))
            {
                connection.Open();
                // count(*) returns bigint in PostgreSQL, which Npgsql hands back as long.
                return (long)command.ExecuteScalar();
            }
        }
    }
}
