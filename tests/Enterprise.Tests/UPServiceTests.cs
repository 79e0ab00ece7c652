/*
 * Exercises the UPService web manager and the company gate against one shared PostgreSQL fixture,
 * which the xUnit collection injects into every test. Web calls go through Call, which builds a
 * request outside any web server, lets UPWebManager create the response document and hands both to
 * the test's lambda. The gate tests first fill a company database named by the test with the given
 * rows, then run MIVANOCompany.UpdateParameters over a sysdb connection. They then check the error
 * code, messages, login and notify flags it leaves behind.
 */
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using System.Xml;
using Npgsql;
using UPService;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Tests in one xUnit collection share the same UPServiceDatabase instance and do not run in
    /// parallel with each other, so rows one test writes to sysdb are visible to later tests.
    /// </summary>
    [Collection("UPService database")]
    public class UPServiceTests
    {
        readonly UPServiceDatabase db;

        public UPServiceTests(UPServiceDatabase db)
        {
            this.db = db;
        }

        // A web request from this machine, as the asmx hands it to its manager.
        static XmlDocument Call(System.Action<UPWebManager, XmlDocument> call)
        {
            // SimpleWorkerRequest lets an HttpContext exist without IIS: the virtual root is "/",
            // the physical folder is the temp path and the response output goes to a StringWriter
            // nobody reads.
            var request = new HttpContext(new SimpleWorkerRequest("/", Path.GetTempPath(), "UPService.asmx", "", new StringWriter())).Request;
            XmlDocument xmlResponse;
            // The manager creates the response document and returns it through the out parameter.
            // Call returns that object, so a method that reassigned its ref parameter inside the
            // lambda would not change what the test sees; only in-place changes count.
            var manager = new UPWebManager(request, out xmlResponse);
            call(manager, xmlResponse);
            return xmlResponse;
        }

        [Fact]
        public void GetSQLDatabaseAnswersTheCompanyDatabaseAndNothingForAnUnknownOne()
        {
            // ON CONFLICT DO NOTHING keeps the insert harmless when the shared sysdb already holds
            // W1 from another test. The row maps company W1 to database w1db on the fixture's
            // server.
            db.Execute("sysdb", "INSERT INTO \"MSD_Companies\" VALUES ('W1', '" + db.Server + "', 'w1db', 'owner1', 'pw', 30) ON CONFLICT DO NOTHING");
            var found = Call((m, x) => m.GetSQLDatabase(ref x, "W1"));
            Assert.Equal("UPService", found.DocumentElement.Name);
            Assert.Equal("w1db", found.SelectSingleNode("/UPService/SQLDatabase").InnerText);

            // An unknown company yields the UPService root without a SQLDatabase element and with
            // an empty WebLog, so no error is logged for it.
            var unknown = Call((m, x) => m.GetSQLDatabase(ref x, "NONE"));
            Assert.Null(unknown.SelectSingleNode("/UPService/SQLDatabase"));
            Assert.Empty(unknown.SelectSingleNode("/UPService/WebLog").ChildNodes);
        }

        [Fact]
        public void ServiceCallsEndWithTheStatusAndTheWebLog()
        {
            // Mono on Linux has no Windows service control: each step is reported as error 803.
            var response = Call((m, x) => m.StopService(ref x, "UPNotify", 0));
            // Status is still written although the service steps failed, and the WebLog must hold
            // exactly two errors.
            Assert.NotNull(response.SelectSingleNode("/UPService/Status"));
            var errors = response.SelectNodes("/UPService/WebLog/Error").Cast<XmlElement>().ToArray();
            Assert.Equal(2, errors.Length);
            Assert.All(errors, e => Assert.Equal("803", e.GetAttribute("id")));
        }

        /// <summary>
        /// Creates the company database from the SQL rows and names the company after it
        /// upper-cased, so gate_ok becomes GATE_OK, the prefix seen in the Description assertions.
        /// It then runs UpdateParameters with a new sysdb connection. login is passed by ref
        /// because the gate can replace it, as GateUsesTheDefinedLogin shows.
        /// </summary>
        MIVANOCompany Gate(string database, string rows, bool bNotify, bool bRequest, ref string login, out bool result)
        {
            db.CompanyDB(database, rows);
            var company = new MIVANOCompany(database.ToUpperInvariant(), db.Server, database, "owner1", 0);
            result = company.UpdateParameters(new NpgsqlConnection(db.ConnectionString("sysdb")), ref login, bNotify, bRequest);
            return company;
        }

        /// <summary>
        /// Overload for the refusal cases: it logs in as owner1 and asserts the gate returns false,
        /// so a test that expects success must use the ref overload. bNotify defaults to true and
        /// bRequest to false.
        /// </summary>
        MIVANOCompany Gate(string database, string rows, bool bNotify = true, bool bRequest = false)
        {
            string login = "owner1";
            bool result;
            var company = Gate(database, rows, bNotify, bRequest, ref login, out result);
            Assert.False(result);
            return company;
        }

        /// <summary>
        /// Marks UP_OnLine as installed at release 51, which passes the release check. Release 50
        /// in the refusal test is rejected, and that error text mentions 51.
        /// </summary>
        const string Module = "INSERT INTO \"TB_DBMark\" VALUES ('SpeedUP', 'UP_OnLine', 51, '1');";
        /// <summary>
        /// Worker 7 of branch B1 under login owner1, the login each Gate call starts with; the
        /// parameter rows below key on the same branch and worker.
        /// </summary>
        const string Worker = "INSERT INTO \"RM_Workers\" VALUES (7, 'B1', 'owner1', 'w@localhost');";

        [Fact]
        public void GateRefusesMissingModuleOldReleaseAndMissingWorker()
        {
            // An empty rows string leaves TB_DBMark without the module; the description joins the
            // upper-cased company name and the message.
            var missing = Gate("gate_nomodule", "");
            Assert.Equal(MIVANOCompany.Errors.noUPOnLine, missing.ErrorCode);
            Assert.Equal("GATE_NOMODULE - UP_OnLine is not installed on the company database.", missing.Description);

            var old = Gate("gate_oldrelease", "INSERT INTO \"TB_DBMark\" VALUES ('SpeedUP', 'UP_OnLine', 50, '1');");
            Assert.Equal(MIVANOCompany.Errors.badverUPOnLine, old.ErrorCode);
            Assert.Contains("51", old.Error);

            // A worker exists on B1, but under another login, so the lookup for owner1 finds none.
            var noWorker = Gate("gate_noworker", Module + "INSERT INTO \"RM_Workers\" VALUES (8, 'B1', 'other', NULL);");
            Assert.Equal(MIVANOCompany.Errors.noWorker, noWorker.ErrorCode);
            Assert.Equal("No worker for login owner1 on database gate_noworker.", noWorker.Error);
        }

        [Fact]
        public void GateWithoutParametersOrRequestsNamesTheWorker()
        {
            var noParameters = Gate("gate_noparameters", Module + Worker);
            Assert.Equal(MIVANOCompany.Errors.noWorkerUPOnLineParameters, noParameters.ErrorCode);
            Assert.Equal("No UP_OnLine parameters for worker 7 of branch B1.", noParameters.Error);

            // With bRequest set, the gate also checks that the worker handles requests. This
            // parameters row does not pass that check, so the gate refuses with
            // noWorkerRequestHandled.
            var noRequest = Gate("gate_norequest", Module + Worker + "INSERT INTO \"K2_Parameters_UP_OnLine\" VALUES ('B1', 7, '0', NULL, NULL, NULL, NULL, '1', '1');", false, true);
            Assert.Equal(MIVANOCompany.Errors.noWorkerRequestHandled, noRequest.ErrorCode);
        }

        [Fact]
        public void GateAppliesTheParametersOfTheWorker()
        {
            string login = "owner1";
            bool result;
            // A NULL notify column counts as off.
            var company = Gate("gate_ok", Module + Worker + "INSERT INTO \"K2_Parameters_UP_OnLine\" VALUES ('B1', 7, '1', '0', NULL, NULL, '1', '1', NULL);",
                true, true, ref login, out result);
            Assert.True(result);
            // The options enabled in the worker's parameters row appear in braces after the
            // upper-cased company name.
            Assert.Equal("GATE_OK {Import, SQL}", company.Description);
            Assert.True(company.NotifySuccess);
            Assert.False(company.NotifyFailure);
            Assert.Equal(7, company.WorkerId);
        }

        [Fact]
        public void GateUsesTheDefinedLogin()
        {
            // MSD_Logins maps owner1 to a different login. The finally block empties the table so
            // the mapping cannot reach other gate tests, which look workers up by owner1.
            db.Execute("sysdb", "INSERT INTO \"MSD_Logins\" VALUES ('owner1', 'anna') ON CONFLICT DO NOTHING");
            try
            {
                string login = "owner1";
                bool result;
                // The only worker is registered under the mapped login on branch B2. Success
                // therefore shows the gate searched by the mapped login and wrote it back through
                // ref.
                Gate("gate_defined", Module + "INSERT INTO \"RM_Workers\" VALUES (9, 'B2', 'anna', NULL);" +
                    "INSERT INTO \"K2_Parameters_UP_OnLine\" VALUES ('B2', 9, NULL, NULL, NULL, NULL, NULL, '0', '1');", true, false, ref login, out result);
                Assert.True(result);
                Assert.Equal("anna", login);
            }
            finally
            {
                db.Execute("sysdb", "DELETE FROM \"MSD_Logins\"");
            }
        }
    }
}
