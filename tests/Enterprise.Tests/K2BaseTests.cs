/*
 * Exercises the K2_Base wrappers. XML documents are built, edited, validated against schema sets
 * and saved with an optional hash. JSON documents are navigated through a current object and named
 * lists. An FTP client runs against a local pyftpdlib server, and a database wrapper runs over
 * ODBC on a SQLite file. The licence server wrapper and the ordering operators of K2Host and
 * K2Company are covered too. Each test works in its own folder from TempFolder and checks failures
 * through the false or zero values the wrappers return.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using K2_Base;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Enterprise.Tests
{
    public class K2BaseTests
    {
        static string TempFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "k2base_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Registers data/k2base/order.xsd as set "orders" under the false group, after checking
        /// that the set is absent; the path is made absolute.
        /// </summary>
        static CK2XmlSchemaWrapper OrderSchemas()
        {
            var schemas = CK2XmlSchemaWrapper.Create();
            Assert.False(schemas.HasSet(false, "orders"));
            Assert.True(schemas.AddSchema(false, "orders", "urn:k2test", Path.GetFullPath(Path.Combine("data", "k2base", "order.xsd"))));
            return schemas;
        }

        [Fact]
        public void XmlBuiltFromRootIsValidatedAndSavedWithHashIntoNewFolder()
        {
            var xml = CK2XmlWrapper.Create("order", "o", "urn:k2test", true);
            // The first increment from a new root gives version 1, saved as version="1".
            xml.IncRootVersion();
            Assert.Equal(1, xml.GetRootVersion());
            Assert.True(xml.SetAttribute("", "customer", "C1", 0));
            // An empty value with 0 as the last argument is refused, and no attribute is written.
            Assert.False(xml.SetAttribute("", "empty", "", 0));
            Assert.True(xml.SetText("", "two items "));
            // The saved inner text "two items <a>" shows the text is kept and the second CDATA
            // replaces the first "<b>&".
            Assert.True(xml.SetCDATA("", "<b>&"));
            Assert.True(xml.SetCDATA("", "<a>"));
            var schemas = OrderSchemas();
            Assert.True(schemas.HasSet(false, "orders"));
            Assert.False(schemas.HasSet(true, "orders"));
            // The set exists only in the false group, so validating against the true group fails.
            Assert.True(xml.Validate(schemas, false, "orders"));
            Assert.False(xml.Validate(schemas, true, "orders"));

            string file = Path.Combine(TempFolder(), "new", "order.xml");
            // The "new" folder does not exist: with both flags false the save fails; with both
            // true the folder is created and a 64-character hash attribute is added.
            Assert.False(xml.Save(file, false, false));
            Assert.True(xml.Save(file, true, true));
            var saved = new XmlDocument();
            saved.Load(file);
            XmlElement root = saved.DocumentElement;
            Assert.Equal("o:order", root.Name);
            Assert.Equal("urn:k2test", root.NamespaceURI);
            Assert.Equal("1", root.GetAttribute("version"));
            Assert.Equal("C1", root.GetAttribute("customer"));
            Assert.False(root.HasAttribute("empty"));
            Assert.Equal("two items <a>", root.InnerText);
            Assert.Equal(64, root.GetAttribute("hash").Length);
            Assert.IsType<XmlDeclaration>(saved.FirstChild);
        }

        [Fact]
        public void XmlThatBreaksItsSchemaOrHasNoSetIsInvalid()
        {
            var schemas = OrderSchemas();
            // version='x' breaks the schema while version='2' passes; an unknown set name, a null
            // schema wrapper and a missing .xsd file all give false.
            var xml = CK2XmlWrapper.Create("<order xmlns='urn:k2test' version='x'/>");
            Assert.False(xml.Validate(schemas, false, "orders"));
            xml = CK2XmlWrapper.Create("<order xmlns='urn:k2test' version='2'/>");
            Assert.True(xml.Validate(schemas, false, "orders"));
            Assert.False(xml.Validate(schemas, false, "other"));
            Assert.False(xml.Validate(null, false, "orders"));
            Assert.False(schemas.AddSchema(false, "orders", "urn:k2test", Path.Combine(TempFolder(), "missing.xsd")));
        }

        [Fact]
        public void XmlAttributesAndNodesAreEditedOnTheCurrentNode()
        {
            var xml = CK2XmlWrapper.Create("<root a='1' b='2'><item a='3'><sub/></item><item/></root>");
            // Edits apply to the root as current node. b is renamed to c and a is removed on the
            // root, then PurgeAttribute also strips the item's a.
            xml.RenameAttribute("b", "c", "");
            xml.RemoveAttribute("a", "");
            xml.PurgeAttribute("a");
            // The empty e is dropped, while with 1 as the last argument the empty f is written;
            // this gives root c="2" d="4" f="".
            xml.SetAttributes("", new Dictionary<string, string> { { "d", "4" }, { "e", "" } });
            xml.SetAttributes("", new Dictionary<string, string> { { "f", "" } }, 1);
            string file = Path.Combine(TempFolder(), "root.xml");
            Assert.True(xml.Save(file, false, false));
            var saved = new XmlDocument();
            saved.Load(file);
            Assert.Equal("<root c=\"2\" d=\"4\" f=\"\"><item><sub /></item><item /></root>", saved.DocumentElement.OuterXml);
            Assert.False(saved.DocumentElement.HasAttribute("hash"));
            Assert.False(xml.RemoveNode("unknown", false));
            // An empty name with true removes the current node's children and keeps the root with
            // its attributes.
            Assert.True(xml.RemoveNode("", true));
            Assert.True(xml.Save(file, false, false));
            saved.Load(file);
            Assert.Equal("<root c=\"2\" d=\"4\" f=\"\"></root>", saved.DocumentElement.OuterXml);
        }

        [Fact]
        public void CurrentNodeMovesToTheRootParentUnlessLocked()
        {
            var xml = CK2XmlWrapper.Create("<root/>");
            // A new document's current node is the root; once unlocked it can move up to the
            // root's parent, and from there no further.
            Assert.False(xml.IsCurrentNodeRootParent());
            xml.LockCurrentNode();
            Assert.False(xml.MoveCurrentNodeToParent());
            xml.UnlockCurrentNode();
            Assert.True(xml.MoveCurrentNodeToParent());
            Assert.True(xml.IsCurrentNodeRootParent());
            Assert.False(xml.MoveCurrentNodeToParent());
        }

        [Fact]
        public void WithoutDocumentEveryXmlEditFails()
        {
            // "no xml" does not parse, so every edit and the save fail; the JSON text "[" fails
            // the same way.
            var xml = CK2XmlWrapper.Create("no xml");
            Assert.False(xml.SetText("", "x"));
            Assert.False(xml.SetCDATA("", "x"));
            Assert.False(xml.SetAttribute("", "a", "1", 1));
            Assert.False(xml.Save(Path.Combine(TempFolder(), "none.xml"), false, true));
            Assert.False(CK2JsonWrapper.Create("[").AddChild("a", false, true, true, false, false));
        }

        [Fact]
        public void JsonIsBuiltThroughTheCurrentObjectAndListsAndSaved()
        {
            var json = CK2JsonWrapper.Create();
            // company becomes the current object, and the three worker children make a list under
            // it. A fourth add with false as the first flag is refused.
            Assert.True(json.AddChild("company", false, true, true, false, false));
            Assert.False(json.IsCurrentObjectRoot());
            Assert.True(json.AddChild("worker", true, false, false, false, false));
            Assert.True(json.AddChild("worker", true, false, false, false, false));
            Assert.True(json.AddChild("worker", true, false, false, false, true));
            Assert.False(json.AddChild("worker", false, false, false, false, false));
            Assert.True(json.MoveCurrentObjectToParent());
            Assert.True(json.IsCurrentObjectRoot());
            Assert.False(json.MoveCurrentObjectToParent());
            // header is saved before company, as the key order check below shows.
            Assert.True(json.AddChild("header", false, true, false, true, false));

            // The list holds the three workers, indexed from 0, so index 2 is valid and index 3 is
            // not.
            Assert.Equal(3, json.SetList("workers", "company/worker", false, "", false));
            Assert.True(json.SetListObject("workers", 2, false));
            // No worker has an address yet, so the list built from "workers" is empty.
            Assert.Equal(0, json.SetList("none", "address", false, "workers", false));
            Assert.False(json.SetListObject("workers", 3, true));
            // Worker 1 gets the address; path index [2] then removes worker 2. The save therefore
            // keeps worker 0 without and worker 1 with an address, which is consistent only with
            // both indices counting from 0.
            Assert.True(json.SetNthObjectAsCurrent(1, "workers"));
            Assert.True(json.AddChild("address", false, false, true, false, false));
            Assert.True(json.SetCurrentObject("/company/worker[2]"));
            json.RemoveCurrentObject(true);
            Assert.False(json.IsCurrentObjectRoot());
            // After the reset the "workers" list no longer exists, so selecting from it fails.
            json.ResetAllLists();
            Assert.False(json.SetNthObjectAsCurrent(0, "workers"));
            Assert.False(json.SetCurrentObject("/company/missing"));

            string file = Path.Combine(TempFolder(), "new", "company.json");
            // As with XML, saving into the missing "new" folder succeeds only when the flag allows
            // creating it.
            Assert.False(json.Save(file, false));
            Assert.True(json.Save(file, true));
            var saved = JObject.Parse(File.ReadAllText(file));
            Assert.Equal(new[] { "header", "company" }, new List<string>(((IDictionary<string, JToken>)saved).Keys));
            var workers = (JArray)saved["company"]["worker"];
            Assert.Equal(2, workers.Count);
            Assert.Null(workers[0]["address"]);
            Assert.NotNull(workers[1]["address"]);
        }

        [Fact]
        public void JsonChildsAndObjectsAreRemoved()
        {
            var json = CK2JsonWrapper.Create("{\"a\":{\"b\":{\"c\":1}},\"d\":2}");
            Assert.True(json.SetCurrentObject("a/b"));
            // c is removed from a/b, then b itself goes and the current object returns to the
            // root, leaving {"a":{},"d":2}; clearing the root's children then leaves {}.
            json.RemoveChilds(false);
            json.RemoveCurrentObject(false);
            Assert.True(json.IsCurrentObjectRoot());
            string file = Path.Combine(TempFolder(), "a.json");
            Assert.True(json.Save(file, false));
            Assert.Equal("{\"a\":{},\"d\":2}", JObject.Parse(File.ReadAllText(file)).ToString(Newtonsoft.Json.Formatting.None));
            json.RemoveChilds(true);
            Assert.True(json.Save(file, false));
            Assert.Equal("{}", File.ReadAllText(file).Trim());
        }

        // An anonymous FTP server with write access on a loopback port, serving a temp folder.
        sealed class FtpServer : IDisposable
        {
            public readonly string Folder = TempFolder();
            public readonly string Address;
            readonly Process _process;

            /// <summary>
            /// Probes a free port, starts pyftpdlib on it with write access and the folder as root,
            /// then waits until it accepts connections.
            /// </summary>
            public FtpServer()
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Address = "ftp://127.0.0.1:" + port;
                _process = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"-m pyftpdlib -i 127.0.0.1 -p {port} -w -d \"{Folder}\"")
                {
                    UseShellExecute = false,
                    RedirectStandardError = true,
                    RedirectStandardOutput = true,
                });
                // Both pipes are read asynchronously so the server never blocks on a full pipe.
                _process.ErrorDataReceived += (s, e) => { };
                _process.BeginErrorReadLine();
                _process.BeginOutputReadLine();
                // Retries every 100 ms; once i reaches 100 the filter stops catching and the
                // SocketException fails the test after about ten seconds.
                for (int i = 0; ; i++)
                {
                    try
                    {
                        using (new TcpClient("127.0.0.1", port))
                            break;
                    }
                    catch (SocketException) when (i < 100)
                    {
                        Thread.Sleep(100);
                    }
                }
            }

            public void Dispose()
            {
                // The server is killed and waited for, so its port and files are released before
                // the folder is reused.
                _process.Kill();
                _process.WaitForExit();
            }
        }

        [Fact]
        public void FtpMakesFoldersUploadsRenamesAndDeletes()
        {
            using (var server = new FtpServer())
            {
                var ftp = new CK2FTPWrapper("anonymous", "k2@localhost");
                string local = Path.Combine(TempFolder(), "salary.txt");
                File.WriteAllText(local, "salary data");

                // The nested in/2026 folders are created; a second call on the existing folder
                // also succeeds.
                Assert.True(ftp.MakeDirectory(server.Address + "/in/2026"));
                Assert.True(ftp.MakeDirectory(server.Address + "/in/2026"));
                Assert.True(Directory.Exists(Path.Combine(server.Folder, "in", "2026")));
                // The upload into a missing out folder fails unless the flag lets it create the
                // folder.
                Assert.False(ftp.Upload(local, server.Address + "/out/salary.txt", false));
                Assert.True(ftp.Upload(local, server.Address + "/out/salary.txt", true));
                Assert.Equal("salary data", File.ReadAllText(Path.Combine(server.Folder, "out", "salary.txt")));
                // The rename moves the file into the missing done/1 folder, creating it.
                Assert.True(ftp.Rename(server.Address + "/out/salary.txt", server.Address + "/done/1/salary.txt", true));
                Assert.False(File.Exists(Path.Combine(server.Folder, "out", "salary.txt")));
                Assert.True(File.Exists(Path.Combine(server.Folder, "done", "1", "salary.txt")));
                Assert.True(ftp.Delete(server.Address + "/done/1/salary.txt"));
                Assert.False(File.Exists(Path.Combine(server.Folder, "done", "1", "salary.txt")));
                // Deleting a file that is already gone returns false.
                Assert.False(ftp.Delete(server.Address + "/done/1/salary.txt"));
            }
        }

        [Fact]
        public void DatabaseQueryStepsThroughItsRowsOverOdbc()
        {
            // The SQLite ODBC driver creates the database file; two rows are inserted through a
            // plain connection before the wrapper opens it.
            string connection = "Driver=SQLite3;Database=" + Path.Combine(TempFolder(), "k2.db");
            using (var setup = new OdbcConnection(connection))
            {
                setup.Open();
                using (var command = setup.CreateCommand())
                {
                    command.CommandText = "CREATE TABLE worker (id INTEGER); INSERT INTO worker VALUES (1); INSERT INTO worker VALUES (2);";
                    command.ExecuteNonQuery();
                }
            }
            var database = CK2DatabaseWrapper.Create();
            // Handle 0 means failure: before opening, after an SQL error on a missing table, and
            // after Close.
            Assert.Equal(0u, database.Query("SELECT id FROM worker"));
            Assert.False(database.OpenOdbc("Driver=NoSuchDriver"));
            Assert.True(database.OpenOdbc(connection));
            Assert.Equal(0u, database.Query("SELECT id FROM missing"));
            uint query = database.Query("SELECT id FROM worker");
            Assert.NotEqual(0u, query);
            // Two rows give two true steps, then false.
            Assert.True(database.QueryNext(query));
            Assert.True(database.QueryNext(query));
            Assert.False(database.QueryNext(query));
            uint again = database.Query("SELECT id FROM worker");
            // A closed handle can no longer be stepped.
            database.QueryClose(again);
            Assert.False(database.QueryNext(again));
            database.Close();
            Assert.Equal(0u, database.Query("SELECT id FROM worker"));
        }

        [Fact]
        public void LicenceServerRefusesEverySeatAndToken()
        {
            var server = new CK2ServerWrapper();
            // Even a valid user gets 0 from locking and unlocking a seat, and the escape token is
            // refused.
            server.AddUser("user", "K2", false, CK2ServerWrapper.ProductCheckType.Valid, false, "");
            Assert.Equal(0, server.LockCAL("user", "localhost", 5));
            Assert.Equal(0, server.UnlockCAL("user"));
            Assert.False(server.IsValidEscapeToken("cfg", "host", "client", DateTime.Today.AddDays(1), "server"));
        }

        [Fact]
        public void HostsOrderByConfigurationFirstAndCompaniesByCompanyFirst()
        {
            // Hosts compare by ConfigurationId first: A/2 < B/1 despite the higher HostId. With
            // the same A, HostId 3 > 2, and a null configuration sorts before "A".
            var a = new K2Host { ConfigurationId = "A", HostId = "2" };
            var b = new K2Host { ConfigurationId = "B", HostId = "1" };
            Assert.True(a < b);
            Assert.True(new K2Host { ConfigurationId = "A", HostId = "3" } > a);
            Assert.True(new K2Host { ConfigurationId = null, HostId = "9" } < a);
            // Companies compare by CompanyId first: 2/A > 1/B, and with the same CompanyId 2,
            // configuration B > A.
            var c = new K2Company { CompanyId = "2", ConfigurationId = "A" };
            var d = new K2Company { CompanyId = "1", ConfigurationId = "B" };
            Assert.True(c > d);
            Assert.True(new K2Company { CompanyId = "2", ConfigurationId = "B" } > c);
        }
    }
}
