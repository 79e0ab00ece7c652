/*
 * Drives the payroll program's declaration dialog from xUnit. Each test builds a fresh tenant
 * folder with a Python script, points the program's static folder fields at it, and presses
 * buttons by invoking private click handlers through reflection. Results are read back from
 * private fields, grid cells, tree nodes and the files written under the tenant's Request and
 * Response folders. A static Forms timer, started once, records and closes open modal forms so
 * that handlers waiting on a dialog return. The online class adds the server URL and certificate
 * thumbprints from a shared collection fixture to the tenant's config, then sends, fetches and
 * replaces declarations.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brirelio.Elm.Transmitter;
using WinLohnBrowser;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The ELM module of WinLohnBrowser (008) on the fixture tenant (data/winlohnbrowser/tenant.txt),
    /// built by the WinLohnDB stand-in's mktenant.py into a fresh folder.
    /// </summary>
    public class WinLohnBrowserTests
    {
        // The fixture tenant; the records of a second text (addedRecords) go after the fixture's, file by file.
        internal static string MakeTenant(string addedRecords = null)
        {
            // A random folder name keeps each tenant apart, so no test reads records another test
            // left behind.
            string dir = Path.Combine(Path.GetTempPath(), "winlohn_" + Path.GetRandomFileName());
            // The repository root is taken as five directory levels above the test binaries'
            // folder, and the tenant script is looked up from there; a different build output
            // layout would break this path.
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));
            // Runs the tenant script on a text from the test's data folder and writes the tenant
            // files into the given folder. Every argument is quoted so paths with spaces survive.
            Action<string, string> mktenant = (text, into) =>
            {
                var psi = new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs", "WinLohnDB", "mktenant.py") + "\" \""
                    + Path.GetFullPath(Path.Combine("data", "winlohnbrowser", text)) + "\" \"" + into + "\"") { UseShellExecute = false };
                // The call waits for the script to finish, but its exit code is not read. The
                // File.Exists check below is what detects a run that produced no tenant.
                using (var p = Process.Start(psi)) p.WaitForExit();
            };
            mktenant("tenant.txt", dir);
            // One expected data file is used as the sign that the fixture tenant was built at all.
            Assert.True(File.Exists(Path.Combine(dir, "pl_00001.dat")));
            if (addedRecords != null)
            {
                // The extra records are built as a complete tenant of their own in a sibling
                // folder. Their bytes are then appended to the same-named files of the fixture.
                mktenant(addedRecords, dir + "_added");
                // Each added file is appended without its first four bytes. If the fixture has no
                // file of that name, FileMode.Append creates one, holding only those records.
                foreach (string file in Directory.GetFiles(dir + "_added"))
                    using (var to = File.Open(Path.Combine(dir, Path.GetFileName(file)), FileMode.Append))
                        to.Write(File.ReadAllBytes(file), 4, (int)new FileInfo(file).Length - 4); // past the fixed record length
            }
            // Both static paths of the program are pointed at the new tenant, and all later code
            // reads them. This shared state means the tenant of the most recent call is the one in
            // use.
            Program.m_MandantDir = dir;
            Program.m_ProgramDataSageDataConfigLohn = dir;
            return dir;
        }

        /// <summary>
        /// Reads a private instance field declared on the object's runtime type. If no such field
        /// exists, GetField returns null and the call ends in a NullReferenceException; a wrong T
        /// throws an InvalidCastException.
        /// </summary>
        internal static T Field<T>(object o, string name)
        {
            // Private fields of a base class are not found this way, because NonPublic lookup only
            // covers the type itself.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Calls a private event handler as if it were wired to a control, with a null sender and
        /// EventArgs.Empty, so the handler must take exactly those two arguments. Any exception the
        /// handler throws comes out wrapped in a TargetInvocationException.
        /// </summary>
        internal static void Click(object o, string handler)
        {
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        // Captions of the message boxes and dialogs the program showed; a timer on the test thread
        // closes each one as the user would (OK, or Cancel for a file dialog).
        internal static readonly System.Collections.Generic.List<string> Shown = new System.Collections.Generic.List<string>();
        /// <summary>
        /// A Windows Forms timer only ticks while a message loop runs on its thread. The modal loop
        /// of an open dialog is what lets it fire during a blocking handler call.
        /// </summary>
        static Timer closer;
        // When set, a file dialog is saved under this name and every question after it answered OK.
        internal static string SaveAs;

        // The main dialog on the tenant, with the year set to that of the fixture's postings;
        // config lines go to the tenant's ELM_Transmitter.Config first.
        internal static ELMFilter OpenDialog(params string[] config)
        {
            // Each dialog gets its own tenant, and the config file is written before the dialog is
            // created. A call with no lines still writes an empty config file.
            string dir = MakeTenant();
            File.WriteAllLines(Path.Combine(dir, "ELM_Transmitter.Config"), config);
            // The timer is shared by all tests, but the list of captions is cleared here, so
            // assertions only see what this dialog showed.
            Shown.Clear();
            if (closer == null)
            {
                // The timer is created and started only once per process. Later calls reuse it, so
                // it keeps closing modal forms for every test that follows.
                closer = new Timer { Interval = 100 };
                closer.Tick += delegate
                {
                    // The open forms are copied into an array first, because closing a form
                    // changes Application.OpenForms while it is being enumerated.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                        if (f.Modal)
                        {
                            Shown.Add(f.Text);
                            // With SaveAs set, only a form that has an accept button is answered.
                            // A form without one is closed like any other.
                            if (SaveAs != null && f.AcceptButton != null)
                            {
                                // The name box is found as the first combo box whose text ends in
                                // ".xml". If none matches, the name is left as it was and the form
                                // is still accepted.
                                ComboBox name = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.Text.EndsWith(".xml"));
                                if (name != null) name.Text = SaveAs;
                                // The accept button is clicked through BeginInvoke, so the click
                                // runs after the tick handler has returned and not in the middle
                                // of the form enumeration.
                                f.BeginInvoke((Action)((Button)f.AcceptButton).PerformClick);
                            }
                            else f.Close();
                        }
                };
                closer.Start();
            }
            var dlg = new ELMFilter();
            // The year must be set before any handler builds a declaration, since the fixture's
            // postings all fall in that one year.
            Field<NumericUpDown>(dlg, "numericUpDown_Jahr").Value = 2025;
            return dlg;
        }

        /// <summary>
        /// Builds the yearly declaration and checks it from several sides: the staff and grid
        /// counts, the AHV income per person, the employment dates, a per-row error, the working
        /// time and address, sex, and the UVG totals.
        /// </summary>
        [Fact]
        public void DeclarationOfTheYearHasOneRowAndSalariesPerPerson()
        {
            using (var dlg = OpenDialog())
            {
                Click(dlg, "button_Erstellen_Click");
                DBclass db = Field<DBclass>(dlg, "DB");
                // The staff array can hold null slots, so they are filtered out before counting.
                var staff = db._SalaryRequest.SalaryDeclaration.Company.Staff.Where(p => p != null).ToArray();
                Assert.Equal(3, staff.Length);
                Assert.Equal(3, dlg.dataGridView_Erstellen.Rows.Count);

                // AHV income of the year: 12 x 6000 + 6000, 10 x 4800 (entry 1.3.), 6 x 7000 (withdrawal 30.6.)
                var ahv = staff.ToDictionary(p => p.Particulars.EmployeeNumber, p => p.AHVAVSSalaries.Sum(s => s.AHVAVSIncome));
                // The three incomes add up to 78000 + 48000 + 42000 = 168000, the AHV total the
                // saving test checks later.
                Assert.Equal(78000m, ahv["101"]);
                Assert.Equal(48000m, ahv["102"]);
                Assert.Equal(42000m, ahv["103"]);

                // The last of 103's two employments gives the dates; 102's entry is in the grid.
                var peter = staff.Single(p => p.Particulars.EmployeeNumber == "103");
                Assert.Equal(new DateTime(2010, 1, 1), peter.Work.EntryDate);
                Assert.Equal(new DateTime(2025, 6, 30), peter.Work.WithdrawalDate);
                // Grid rows are matched on the employee number in column 3. The cast expects that
                // cell to hold a string.
                var anna = dlg.dataGridView_Erstellen.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[3].Value == "102");
                Assert.Equal("01.03.2025", anna.Cells[6].Value);

                // 103 has no insurance number: an error in its row, counted in the run.
                var row = dlg.dataGridView_Erstellen.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[3].Value == "103");
                // The severity column holds the enum's number as a string, not its name.
                Assert.Equal(((int)DBclass.Severity.error).ToString(), row.Cells[1].Value);
                Assert.Contains("10001", (string)row.Cells[8].Value);
                // Besides the row, the run's error counter must also show the error.
                Assert.True(db.SD.m_ChkError > 0);

                // Working time falls back to the hours a week, salary fields come from the linked lists.
                var hans = staff.Single(p => p.Particulars.EmployeeNumber == "101");
                Assert.Equal("100", hans.Work.ActivityRate);
                Assert.Equal(42.00m, hans.Work.WorkingTime.Item);
                Assert.Equal("Zuerich", hans.Particulars.Address.City);
                Assert.Equal("Seestrasse 10", hans.Particulars.Address.Street);

                // Salutation code 2 is Herr.
                Assert.Equal(SexType.Male, hans.Particulars.Sex);
                Assert.Equal(SexType.Female, staff.Single(p => p.Particulars.EmployeeNumber == "102").Particulars.Sex);

                // The UVG master total holds every contributory salary, the branch's first one too.
                Assert.Equal(staff.Sum(p => p.UVGLAASalaries.Sum(s => s.UVGLAAContributorySalary)),
                    db._SalaryRequest.SalaryDeclaration.Company.SalaryTotals.UVGLAATotals.Single().UVGLAAMasterTotal);
            }
        }

        /// <summary>
        /// Appends the records of an extra data file to the tenant and opens the dialog without
        /// OpenDialog. No config file is written here and the caption list is not cleared. The
        /// person's row must carry the message, and the declaration must still have all three FAK
        /// totals.
        /// </summary>
        [Fact]
        public void CantonWithoutFundIsReportedInItsRowAndTheDeclarationBuilt()
        {
            MakeTenant("fak-canton-without-fund.txt");
            using (var dlg = new ELMFilter())
            {
                Field<NumericUpDown>(dlg, "numericUpDown_Jahr").Value = 2025;
                Click(dlg, "button_Erstellen_Click");
                var row = dlg.dataGridView_Erstellen.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[3].Value == "102");
                Assert.Contains("10301", (string)row.Cells[8].Value);
                Assert.Equal(3, Field<DBclass>(dlg, "DB")._SalaryRequest.SalaryDeclaration.Company.SalaryTotals.FAKCAFTotals.Length);
            }
        }

        /// <summary>
        /// Guards against messages of one person spilling into the next row. 104's status, the
        /// column at index 2 and the message column must all be clear even though the row above
        /// holds an error.
        /// </summary>
        [Fact]
        public void EachRowShowsOnlyItsOwnPersonsMessages()
        {
            // 104, without a message of her own, follows 103, who has no insurance number.
            MakeTenant("person104.txt");
            using (var dlg = new ELMFilter())
            {
                Field<NumericUpDown>(dlg, "numericUpDown_Jahr").Value = 2025;
                Click(dlg, "button_Erstellen_Click");
                var row = dlg.dataGridView_Erstellen.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[3].Value == "104");
                Assert.Equal("OK", row.Cells[0].Value);
                // Null and empty both count as an empty cell here.
                Assert.True(string.IsNullOrEmpty((string)row.Cells[2].Value) && string.IsNullOrEmpty((string)row.Cells[8].Value));
            }
        }

        /// <summary>
        /// Builds and saves a declaration, then reads the file back, checks the administration
        /// tree, and checks the error path of saving.
        /// </summary>
        [Fact]
        public void SavedDeclarationIsListedAndReadsBack()
        {
            using (var dlg = OpenDialog())
            {
                Click(dlg, "button_Erstellen_Click");
                Click(dlg, "button_Speichern_Click");
                // Single() also asserts that saving wrote exactly one file into the Request
                // folder.
                string file = Directory.GetFiles(Path.Combine(Program.m_MandantDir, "Request")).Single();
                var request = ElmUtils.DeclareSalaryRequestFromFile(file);
                var ahv = request.SalaryDeclaration.Company.Staff.Where(p => p != null).ToDictionary(p => p.Particulars.EmployeeNumber, p => p.AHVAVSSalaries.Sum(s => s.AHVAVSIncome));
                Assert.Equal(78000m, ahv["101"]);
                // The saved totals must add up to 168000, the sum of 78000, 48000 and 42000 above.
                Assert.Equal(168000m, request.SalaryDeclaration.Company.SalaryTotals.AHVAVSTotals.Sum(t => ((AHVAVSTotalsConsumerType)t).TotalAHVAVSIncomes));
                Assert.Equal("#AHV-AVS", request.Job.Addressees.AHVAVS[0].institutionIDRef);

                // The administration screen lists the file with its addressee groups.
                TreeView tree = Field<TreeView>(Field<Verwalten>(dlg, "VW"), "treeView_Verwalten");
                Assert.Single(tree.Nodes);
                Assert.Contains(tree.Nodes[0].Nodes.Cast<TreeNode>(), n => n.Name == "AHV");

                // Two copies are listed; once both are deleted, the next refresh lists the file alone.
                string[] copies = { file.Replace("_1.xml", "a_1.xml"), file.Replace("_1.xml", "b_1.xml") };
                foreach (string copy in copies) File.Copy(file, copy);
                // The tree is only rebuilt when init is called, so each count is taken after an
                // explicit refresh.
                Field<Verwalten>(dlg, "VW").init();
                Assert.Equal(3, tree.Nodes.Count);
                foreach (string copy in copies) File.Delete(copy);
                Field<Verwalten>(dlg, "VW").init();
                Assert.Single(tree.Nodes);

                // Into a folder that does not exist nothing is written, and the user is told so.
                Shown.Clear();
                // The target folder is made to not exist. The only caption expected afterwards is
                // the error box, so no other dialog may appear.
                Field<DBclass>(dlg, "DB").Transm.SaveSalaryDeclaration(Path.Combine(Program.m_MandantDir, "gone", "x.xml"), Field<DBclass>(dlg, "DB")._SalaryRequest);
                Assert.Equal(new[] { "Save error" }, Shown);
            }
        }

        /// <summary>
        /// Round-trips the tenant's employees through the JSON export and import. It checks
        /// personal, salary, child, bank, function and address fields of 101, and the leave date of
        /// 103.
        /// </summary>
        [Fact]
        public void EmployeesExportAsJsonAndReadBack()
        {
            string dir = MakeTenant();
            var file = new FileInfo(Path.Combine(dir, "employees.json"));
            Assert.True(new WinLohnBrowser.brimeto.ImportExportJsonData().ExportPersonen(file, new DirectoryInfo(dir)));
            WinLohnBrowser.brimeto.json.DataContracts.ServiceBus bus;
            Assert.True(new WinLohnBrowser.brimeto.ImportExportJsonData().ImportPersonen(file, new DirectoryInfo(dir), out bus));
            // Employees come back in employee-number order, so the indexes 0 and 2 used below
            // stand for 101 and 103.
            Assert.Equal(new[] { "101", "102", "103" }, bus.Employees.Select(e => e.Id));
            var hans = bus.Employees[0];
            Assert.Equal("Muster", hans.RealPerson.LastName);
            Assert.Equal(new DateTime(1970, 3, 15), hans.RealPerson.BirthDate);
            Assert.Equal(new DateTime(2015, 4, 1), hans.EntranceDate);
            Assert.Equal(6000m, hans.Salary.MonthlyWage);
            Assert.Equal("LI-123", hans.SalaryExtension.AHVNr);
            Assert.Equal("Lena", hans.Children.Single().FullName);
            Assert.Equal(8390, hans.BankAccount.BCNumber);
            Assert.Equal("Buchhalter", hans.Function.Description);
            Assert.Equal("Seestrasse 10", hans.VCard.Street);
            // 103 left on 30.6.2025 after two employments: the last one is exported.
            Assert.Equal(new DateTime(2025, 6, 30), bus.Employees[2].LeaveDate);

            // A file that is no JSON of employees is refused.
            Assert.False(new WinLohnBrowser.brimeto.ImportExportJsonData().ImportPersonen("{\"Employees\":", new DirectoryInfo(dir), out bus));
        }

        /// <summary>
        /// With tax at source checked for the first canton in the list, the declaration must carry
        /// one monthly total, one salary tag, and a ZH addressee and institution, and the saved
        /// file must keep the same amount.
        /// </summary>
        [Fact]
        public void TaxAtSourceOfTheMonthForTheCantonChecked()
        {
            using (var dlg = OpenDialog())
            {
                Field<CheckBox>(dlg, "checkBox_QST").Checked = true;
                Field<CheckedListBox>(dlg, "checkedListBox_Kanton").SetItemChecked(0, true);   // ZH
                Click(dlg, "button_Erstellen_Click");
                DBclass db = Field<DBclass>(dlg, "DB");
                // TaxAtSourceTotals holds entries of a base type; Single() plus the cast require
                // exactly one entry of the concrete totals type.
                var totals = (TaxAtSourceTotalsType)db._SalaryRequest.SalaryDeclaration.Company.SalaryTotals.TaxAtSourceTotals.Single();
                Assert.Equal("#KantonZH", totals.institutionIDRef);
                Assert.Equal("2025-12", totals.TotalMonth.CurrentMonth);
                Assert.Equal(480m, totals.TotalMonth.TotalTaxAtSource);
                Assert.Equal(4800m, totals.TotalMonth.TotalTaxableEarning);
                Assert.Equal(1u, db._SalaryRequest.SalaryDeclaration.Company.SalaryCounters.NumberOfTaxAtSourceSalaryTags);
                Assert.Equal("#KantonZH", db._SalaryRequest.Job.Addressees.TaxAtSource.Single().institutionIDRef);
                Assert.Equal(CantonAddressType.ZH, db._SalaryRequest.SalaryDeclaration.Company.Institutions.TaxAtSource.Single().CantonID);

                Click(dlg, "button_Speichern_Click");
                // Reading the file back checks that the tax-at-source total survives
                // serialization, not just the data held in memory.
                var saved = ElmUtils.DeclareSalaryRequestFromFile(Directory.GetFiles(Path.Combine(Program.m_MandantDir, "Request")).Single());
                Assert.Equal(480m, ((TaxAtSourceTotalsType)saved.SalaryDeclaration.Company.SalaryTotals.TaxAtSourceTotals[0]).TotalMonth.TotalTaxAtSource);
            }
        }
    }

    /// <summary>
    /// The ELM jobs of WinLohnBrowser against the stand-in distributor, with the test environment's
    /// URL and certificates set in ELM_Transmitter.Config.
    /// </summary>
    [Collection("ElmDistributor")]
    public class WinLohnBrowserOnlineTests
    {
        /// <summary>
        /// The collection fixture supplies the server URL, the thumbprints, a working folder and
        /// the server log to every test in the collection.
        /// </summary>
        readonly ElmDistributorFixture fixture;

        public WinLohnBrowserOnlineTests(ElmDistributorFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Opens the dialog with the server configured and builds the declaration once. Tests that
        /// change options afterwards must press Erstellen again for the change to reach the
        /// declaration.
        /// </summary>
        ELMFilter Open()
        {
            // Each config line has the form key;;value.
            var dlg = WinLohnBrowserTests.OpenDialog("TEST_ServiceURL;;" + fixture.Server.Url, "TEST_ClientCert;;" + fixture.ClientThumbprint,
                "TEST_ServiceCert;;" + fixture.ServiceThumbprint);
            WinLohnBrowserTests.Click(dlg, "button_Erstellen_Click");
            return dlg;
        }

        /// <summary>
        /// Sends a declaration with FAK and tax at source. It then fetches the receipt, and per
        /// selected institution the result, checking the file names written under Response and the
        /// rows shown in the administration grid.
        /// </summary>
        [Fact]
        public void SentDeclarationGetsItsReceiptAndTheAhvResultInTheAdministration()
        {
            using (var dlg = Open())
            {
                // Tax at source of ZH and the family allowance fund of ZH go with it.
                WinLohnBrowserTests.Field<CheckBox>(dlg, "checkBox_FAK").Checked = true;
                WinLohnBrowserTests.Field<CheckBox>(dlg, "checkBox_QST").Checked = true;
                WinLohnBrowserTests.Field<CheckedListBox>(dlg, "checkedListBox_Kanton").SetItemChecked(0, true);
                // Erstellen is pressed again because Open built the declaration before these boxes
                // were checked.
                WinLohnBrowserTests.Click(dlg, "button_Erstellen_Click");
                WinLohnBrowserTests.Click(dlg, "button_Senden_Click");
                string response = Path.Combine(Program.m_MandantDir, "Response");
                string name = Path.GetFileNameWithoutExtension(Directory.GetFiles(Path.Combine(Program.m_MandantDir, "Request")).Single());
                // The response to the send is stored under the request's own file name.
                Assert.True(File.Exists(Path.Combine(response, name + ".xml")));

                Verwalten vw = WinLohnBrowserTests.Field<Verwalten>(dlg, "VW");
                TreeView tree = WinLohnBrowserTests.Field<TreeView>(vw, "treeView_Verwalten");
                DataGridView grid = WinLohnBrowserTests.Field<DataGridView>(vw, "dataGridView_Verwalten");
                Assert.False(string.IsNullOrEmpty(Convert.ToString(grid.Rows[0].Cells[12].Value)));   // JobKey
                WinLohnBrowserTests.Click(vw, "button_Quittung_Click");
                // The receipt is saved with "_2" in place of "_1" in the request's name.
                Assert.True(File.Exists(Path.Combine(response, name.Replace("_1", "_2") + ".xml")));
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells[6].Value) == "#AHV-AVS");

                // The Resultat abrufen button fetches the result of the selected institution, and only that one.
                tree.SelectedNode = tree.Nodes[0].Nodes["AHV"].Nodes[0];
                WinLohnBrowserTests.Click(vw, "button_Abrufen_Click");
                // A fetched result gets "_3" and the institution's ID in place of "_1".
                Assert.True(File.Exists(Path.Combine(response, name.Replace("_1", "_3#AHV-AVS") + ".xml")));
                tree.SelectedNode = tree.Nodes[0].Nodes["FAK"].Nodes.Cast<TreeNode>().Single(n => n.Text == "#FAK-ZH");
                WinLohnBrowserTests.Click(vw, "button_Abrufen_Click");
                Assert.True(File.Exists(Path.Combine(response, name.Replace("_1", "_3#FAK-ZH") + ".xml")));
                // Only the selected institutions are fetched, so no result file exists for the
                // tax-at-source canton.
                Assert.False(File.Exists(Path.Combine(response, name.Replace("_1", "_3#ZH") + ".xml")));
                // The root node is selected first so that selecting the AHV node again counts as a
                // change of selection, and the grid is reloaded with the fetched result.
                tree.SelectedNode = tree.Nodes[0];
                tree.SelectedNode = tree.Nodes[0].Nodes["AHV"].Nodes[0];
                // The grid text is expected in the "168,000.00" format, matching the AHV total of
                // 168000 from the three persons.
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells[7].Value).Contains("168,000.00"));
            }
        }

        /// <summary>
        /// Sends a declaration of entries and withdrawals, fetches its receipt and the AHV result,
        /// and turns the result into a PDF. The PDF must name the person who entered and not 101,
        /// who entered in an earlier year.
        /// </summary>
        [Fact]
        public void FetchedAhvResultMakesTheCertificatePdfOfThePersonWhoEntered()
        {
            using (var dlg = WinLohnBrowserTests.OpenDialog("TEST_ServiceURL;;" + fixture.Server.Url, "TEST_ClientCert;;" + fixture.ClientThumbprint,
                "TEST_ServiceCert;;" + fixture.ServiceThumbprint))
            {
                // AHV with entries and withdrawals ("AHV Ein/Austr.")
                WinLohnBrowserTests.Field<CheckBox>(dlg, "checkBox_AHV_EMA").Checked = true;
                WinLohnBrowserTests.Click(dlg, "button_Erstellen_Click");
                WinLohnBrowserTests.Click(dlg, "button_Senden_Click");
                Verwalten vw = WinLohnBrowserTests.Field<Verwalten>(dlg, "VW");
                TreeView tree = WinLohnBrowserTests.Field<TreeView>(vw, "treeView_Verwalten");
                WinLohnBrowserTests.Click(vw, "button_Quittung_Click");
                tree.SelectedNode = tree.Nodes[0].Nodes["AHV"].Nodes[0];
                WinLohnBrowserTests.Click(vw, "button_Abrufen_Click");
                tree.SelectedNode = tree.Nodes[0];
                tree.SelectedNode = tree.Nodes[0].Nodes["AHV"].Nodes[0];
                WinLohnBrowserTests.Click(vw, "button_PdfDateiErstellen_Click");
                // Single() requires that exactly one PDF was written into the Response folder.
                string text = FopPdf.Text(Directory.GetFiles(Path.Combine(Program.m_MandantDir, "Response"), "*.pdf").Single());
                Assert.Contains("AHV-Versicherungsnachweis", text);
                Assert.Contains("Beispiel Anna", text);
                Assert.Contains("01.03.2025", text);
                Assert.DoesNotContain("Muster", text);
            }
        }

        /// <summary>
        /// With the Online box cleared, sending writes the request and its encrypted copy instead
        /// of contacting the server. A second send, answered through SaveAs, stores the encrypted
        /// file under a chosen name that already exists.
        /// </summary>
        [Fact]
        public void OfflineSendingWritesTheSignedAndTheEncryptedFile()
        {
            using (var dlg = Open())
            {
                WinLohnBrowserTests.Field<CheckBox>(dlg, "checkBox_Online").Checked = false;
                WinLohnBrowserTests.Click(dlg, "button_Senden_Click");
                var files = Directory.GetFiles(Path.Combine(Program.m_MandantDir, "Request")).Select(Path.GetFileName).ToArray();
                Assert.Contains(files, f => f.EndsWith("_1.xml"));
                Assert.Contains(files, f => f.EndsWith("_1EIV.xml"));
                string eiv = File.ReadAllText(Directory.GetFiles(Path.Combine(Program.m_MandantDir, "Request"), "*_1EIV.xml").Single());
                Assert.Contains("EncryptedData", eiv);
                // The company name must not be readable in the encrypted file.
                Assert.DoesNotContain("Beispiel AG", eiv);

                // Saved over an existing file, once the user agrees to replace it, the encrypted file moves there.
                string target = Path.Combine(Program.m_MandantDir, "sent.xml");
                // The target already exists, so the save dialog's replace question also appears;
                // the timer answers it with the accept button.
                File.WriteAllText(target, "old");
                WinLohnBrowserTests.SaveAs = target;
                // SaveAs is reset in finally, so later dialogs are closed normally even when the
                // send throws.
                try { WinLohnBrowserTests.Click(dlg, "button_Senden_Click"); }
                finally { WinLohnBrowserTests.SaveAs = null; }
                Assert.Contains("EncryptedData", File.ReadAllText(target));
                // The Request folder must still hold exactly one encrypted file after the second
                // send.
                Assert.Single(Directory.GetFiles(Path.Combine(Program.m_MandantDir, "Request"), "*_1EIV.xml"));
            }
        }

        [Fact]
        public void PingAndInteroperabilityCheckSucceed()
        {
            using (var dlg = Open())
            {
                // Both handlers show a box captioned with the call's name, and the exact list also
                // proves that no other dialog appeared, in this order.
                WinLohnBrowserTests.Click(dlg, "button_Ping_Click");
                WinLohnBrowserTests.Click(dlg, "button_Interop_Click");
                Assert.Equal(new[] { "Ping", "CheckInteroperability" }, WinLohnBrowserTests.Shown);
                DBclass db = WinLohnBrowserTests.Field<DBclass>(dlg, "DB");
                // The transfer test is called directly on the transmitter and must report success.
                Assert.True(db.Transm.TestDatenübertragung(false));
            }
        }

        /// <summary>
        /// Sends a contract pre-check and fetches its receipt, which names the BVG institution. A
        /// replacement started from the administration must then name the pre-check's declaration
        /// as its predecessor.
        /// </summary>
        [Fact]
        public void ContractPreCheckIsSentAndItsReceiptFetched()
        {
            using (var dlg = WinLohnBrowserTests.OpenDialog("TEST_ServiceURL;;" + fixture.Server.Url, "TEST_ClientCert;;" + fixture.ClientThumbprint,
                "TEST_ServiceCert;;" + fixture.ServiceThumbprint))
            {
                WinLohnBrowserTests.Field<CheckBox>(dlg, "checkBox_Vorabgleich").Checked = true;
                WinLohnBrowserTests.Click(dlg, "button_Erstellen_Click");
                WinLohnBrowserTests.Click(dlg, "button_Senden_Click");
                string name = Path.GetFileNameWithoutExtension(Directory.GetFiles(Path.Combine(Program.m_MandantDir, "Request")).Single());
                Verwalten vw = WinLohnBrowserTests.Field<Verwalten>(dlg, "VW");
                WinLohnBrowserTests.Click(vw, "button_Quittung_Click");
                Assert.True(File.Exists(Path.Combine(Program.m_MandantDir, "Response", name.Replace("_1", "_2") + ".xml")));
                DataGridView grid = WinLohnBrowserTests.Field<DataGridView>(vw, "dataGridView_Verwalten");
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells[6].Value) == "#BVG-LPP6");

                // A replacement of the pre-check names the pre-check's declaration.
                DBclass db = WinLohnBrowserTests.Field<DBclass>(dlg, "DB");
                // The ID is read before the replacement is started, so the comparison uses the
                // value the receipt delivered.
                string declarationID = db.Admin.MainInfo.ContractResponse.ResponseContext.DeclarationID;
                WinLohnBrowserTests.Click(vw, "button_Ersatzmeldung_Click");
                Assert.Equal(declarationID, db._SalaryRequest.Substitution.PredecessorDeclarationIDWithAcceptedState);
            }
        }

        /// <summary>
        /// After a normal send, the replacement must name the sent declaration as its predecessor.
        /// It must be rebuilt with all three persons and with the AHV box set again.
        /// </summary>
        [Fact]
        public void ReplacementDeclarationNamesTheSentOne()
        {
            using (var dlg = Open())
            {
                WinLohnBrowserTests.Click(dlg, "button_Senden_Click");
                DBclass db = WinLohnBrowserTests.Field<DBclass>(dlg, "DB");
                Verwalten vw = WinLohnBrowserTests.Field<Verwalten>(dlg, "VW");
                string declarationID = db.Admin.MainInfo.SalaryResponse.ResponseContext.DeclarationID;
                Assert.False(string.IsNullOrEmpty(declarationID));
                WinLohnBrowserTests.Click(vw, "button_Ersatzmeldung_Click");
                Assert.Equal(declarationID, db._SalaryRequest.Substitution.PredecessorDeclarationIDWithAcceptedState);
                Assert.Equal(3, db._SalaryRequest.SalaryDeclaration.Company.Staff.Count(p => p != null));
                Assert.True(WinLohnBrowserTests.Field<CheckBox>(dlg, "checkBox_AHV").Checked);
            }
        }

        /// <summary>
        /// The salaries PDF is written into the Request folder, and its text must contain the
        /// persons' names.
        /// </summary>
        [Fact]
        public void SalariesPdfListsThePersonsWithTheirAhvSalary()
        {
            using (var dlg = Open())
            {
                WinLohnBrowserTests.Click(dlg, "button_Pdf_Click");
                string pdf = Directory.GetFiles(Path.Combine(Program.m_MandantDir, "Request"), "*.pdf").Single();
                string text = FopPdf.Text(pdf);
                Assert.Contains("Muster Hans", text);
                Assert.Contains("Probst Peter", text);
            }
        }

        /// <summary>
        /// Saves the request without sending it, then sends it from the administration screen. The
        /// response must appear under the same file name, and the server log must record the call.
        /// </summary>
        [Fact]
        public void SavedRequestIsSentWithTheAdministrationsSendButton()
        {
            using (var dlg = Open())
            {
                WinLohnBrowserTests.Click(dlg, "button_Speichern_Click");
                string file = Path.GetFileName(Directory.GetFiles(Path.Combine(Program.m_MandantDir, "Request")).Single());
                Verwalten vw = WinLohnBrowserTests.Field<Verwalten>(dlg, "VW");
                TreeView tree = WinLohnBrowserTests.Field<TreeView>(vw, "treeView_Verwalten");
                // The send button acts on the selected node, so the saved file's node is selected
                // first.
                tree.SelectedNode = tree.Nodes[0];
                Button senden = WinLohnBrowserTests.Field<Button>(vw, "button_DateiSenden");
                // The protected OnClick raises the button's Click event, so this runs whatever
                // handler the screen attached, even when the button is not visible. PerformClick
                // would do nothing in that case.
                typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(senden, new object[] { EventArgs.Empty });
                Assert.True(File.Exists(Path.Combine(Program.m_MandantDir, "Response", file)));
                Assert.Contains("DeclareSalary", fixture.ServerLog.ToString());
            }
        }

        /// <summary>
        /// Puts the service certificate into the config folder under the file name the installer
        /// looks for. It then checks that automatic installation picks it up without showing any
        /// dialog.
        /// </summary>
        [Fact]
        public void CertificateFileOfTheConfigFolderIsInstalled()
        {
            using (var dlg = Open())
            {
                File.Copy(Path.Combine(fixture.Dir, "service.crt"), Path.Combine(Program.m_ProgramDataSageDataConfigLohn, "Distributor.crt"));
                // The form's file paths are static, taken once per process from the config folder of that moment.
                typeof(InstallCertificates).TypeInitializer.Invoke(null, null);
                using (var install = new InstallCertificates())
                {
                    install.AutoInstallCertificates();
                    // The installed distributor certificate must be the one the server uses,
                    // compared by thumbprint.
                    Assert.Equal(fixture.ServiceThumbprint, install.Get_DistributorCert().Thumbprint);
                }
                // Shown was cleared when the dialog opened, so any box from Erstellen or from the
                // installation would show up here.
                Assert.Empty(WinLohnBrowserTests.Shown);
            }
        }
    }
}
