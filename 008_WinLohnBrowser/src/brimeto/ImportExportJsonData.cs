/*
 * Turns person records from the payroll database into Employee objects inside a ServiceBus and
 * writes them to a JSON file. In the other direction it parses JSON text, or a JSON file, back
 * into a ServiceBus. Export starts in the public ExportPersonen, which checks the paths. It then
 * calls the private ExportPersonen, which loads persons through DBclass and PersonReader, maps
 * each one with ReadPerson(Person), serializes the result and writes it. All steps share the
 * errorMessages list: validation messages, database error events and write failures are collected
 * there. A non-empty list makes the public call return false and is passed to Tools.WriteToLog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;


using WinLohnBrowser.brimeto.domain;

using System.Data;
using System.Windows.Forms;
using WinLohnBrowser.brimeto.json.DataContracts;
using WinLohnBrowser.brimeto.json;
using WinLohnBrowser.brimeto.getdata;
namespace WinLohnBrowser.brimeto
{
    internal class ImportExportJsonData
    {
        /// <summary>
        /// Collects messages from validation, DBclass error events and file writes. It is null
        /// until ResetErrorMessages runs, and AddErrorMessage calls Add on it, so a reset must come
        /// before any step that can report an error.
        /// </summary>
        IList<string> errorMessages = null;

     

        public ImportExportJsonData()
        {
            errorMessages = null;
        }

        /// <summary>
        /// A fresh list for each run keeps messages from an earlier export or import from being
        /// logged again or counted against the new result.
        /// </summary>
        public void ResetErrorMessages()
        {
            errorMessages = new List<string>();
        }

        public bool ExportPersonen(FileInfo outputFile, DirectoryInfo logDir)
        {
            ResetErrorMessages();

            // All four checks run and only collect messages, with no early return, so one log
            // entry can list every path problem at once.
            if (outputFile == null)
                AddErrorMessage(string.Format("Output file not given."));

            if (logDir == null)
                AddErrorMessage(string.Format("Log Directory not given."));
            
            if (outputFile != null && !outputFile.Directory.Exists)
                AddErrorMessage(string.Format("Output Directory '{0}' not found.", outputFile.Directory.FullName));

            if (logDir != null && !logDir.Exists)
                AddErrorMessage(string.Format("Log Directory '{0}' not exists.", logDir.FullName));

        
           
            // The private export is called even after validation has added messages. ReadPerson
            // then sees the non-empty list, skips the person read and returns false, so nothing is
            // written; only db.Init and db.Clean still run.
            if (ExportPersonen(outputFile) && errorMessages.Count <=0)
                return true;
            else
            {
                // On failure, the whole collected list goes to the log in one call under this
                // prefix.
                Tools.WriteToLog(errorMessages, logDir, "ProfCtree_Brimeto_");
                return false;
            }
        }


        public bool ImportPersonen(string jsonString, DirectoryInfo logDir, out ServiceBus serviceBus)
        {
            ResetErrorMessages();

            string error;
            // Success means the deserializer returned an object and nothing was collected in
            // errorMessages, which the reset just above emptied.
            serviceBus = Serializer.DeserializeServiceBus(jsonString, out error);
            if (serviceBus != null && errorMessages.Count <= 0)
                return true;
            else
            {
                Tools.WriteToLog(errorMessages, logDir, "ProfCtree_Brimeto_");
                return false;
            }
        }

        public bool ImportPersonen(FileInfo jsonFileInfo, DirectoryInfo logDir, out ServiceBus serviceBus)
        {
            
            // The whole file is read into memory, and FileShare.Read lets other readers keep it
            // open meanwhile. StreamReader decodes it as UTF-8 unless a byte order mark names
            // another encoding. The string overload then does the work, including the reset of
            // errorMessages.
            using (FileStream fs = new FileStream(jsonFileInfo.FullName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                using (StreamReader sr = new StreamReader(fs))
                {
                    string theContents = sr.ReadToEnd();

                    return ImportPersonen(theContents, logDir, out serviceBus);
                }
            }
        }

        private bool ExportPersonen(FileInfo outputFile)
        {
            ServiceBus serviceBus;

            // An empty filter string is passed on. On false, the reasons are already in
            // errorMessages for the public caller to log.
            if (!ReadPerson(string.Empty, out serviceBus))
                return false;

            // With no employees, nothing is serialized and no file is written, yet the method
            // still returns true, so an existing output file is left as it was.
            if (serviceBus.Employees.Count > 0)
            {
                // --------------------------------------------------
                // Serialize to json
                string error;
                // SerializeServiceBus signals failure by returning null and putting its reason in
                // error, which is copied into the message.
                string dataStringOut = Serializer.SerializeServiceBus(serviceBus, out error);
                if (dataStringOut == null)
                {
                    AddErrorMessage(string.Format("Error while SerializeServiceBus json file '{0}': {1}.", outputFile.FullName, error));
                    return false;
                }
                else
                {

                    // --------------------------------------------------
                    // serviceBus to output file
                    if (!WriteToFile(outputFile.FullName, dataStringOut, System.Text.Encoding.UTF8))
                        return false;

                }
            }

            return true;
        }


        #region  private funcions

        

        /// <summary>
        /// File.WriteAllText creates or overwrites the file in one call. Only security, I/O and
        /// access-denied exceptions become a message and a false result; other exception types
        /// propagate to the caller.
        /// </summary>
        private bool WriteToFile(string fullFileName, string content, System.Text.Encoding encoding)
        {
            try
            {
                System.IO.File.WriteAllText(fullFileName, content, encoding);
            }
            catch (System.Security.SecurityException secEx)
            {
                AddErrorMessage(string.Format("Error while writing file '{0}': {1}.", fullFileName, secEx.Message));
                return false;
            }
            catch (System.IO.IOException ioEx)
            {
                AddErrorMessage(string.Format("Error while writing file '{0}': {1}.", fullFileName, ioEx.Message));
                return false;
            }
            catch (System.UnauthorizedAccessException unAutEx)
            {
                AddErrorMessage(string.Format("Error while writing file '{0}': {1}.", fullFileName, unAutEx.Message));
                return false;
            }

            return true;
        }

        private bool ReadPerson(string filterPersNr, out ServiceBus serviceBus)
        {
            serviceBus = null;
            // The handler is attached before Init so that failures raised while opening the
            // database are already collected.
            DBclass db =new DBclass();
            SubscribeDBclassErrorEvent(db);
            
            db.Init();
            
            IEnumerable<Person> personList =null;
            // This check sees every message of the current run, including path messages from the
            // public ExportPersonen, so those also prevent the read. Clean and the detach run in
            // both cases, and detaching removes this object's handler from the DBclass instance.
            if (!(errorMessages.Count > 0))
            {
                PersonReader personReader = new PersonReader();
                personList = personReader.ReadPersonen(db, filterPersNr, true);
            }

            db.Clean();
            
            DetachDBclassErrorEvent(db);
            

            // On false, serviceBus stays null; callers check the result before they touch it.
            if (errorMessages.Count > 0)
                return false;
            
            
              

            serviceBus = new ServiceBus();

            Employee employee = null;
            // Each Person becomes one Employee, in list order. ReadPerson(Person) as written
            // always returns an object, so the null check only guards the Add.
            foreach (Person person in personList)
            {
                employee = ReadPerson(person);
                if (employee != null)
                    serviceBus.Employees.Add(employee);
            }

            return true;
        }

        /// <summary>
        /// Optional parts (ReferenceCode, VCard, SalaryExtension, Department, Function,
        /// BankAccount) are created only when their source value is present and otherwise stay
        /// null. RealPerson and Salary are always created.
        /// </summary>
        private Employee ReadPerson(Person person)
        {
            Employee employee = new Employee();
            employee.Id = person.PersonNr;
            employee.EntranceDate = person.LetztesEintrittsdatum;
            employee.LeaveDate = person.LetztesAustrittsdatum;

            if (!string.IsNullOrWhiteSpace(person.Kuerzel))
                employee.ReferenceCode = person.Kuerzel;

            employee.RealPerson = new RealPerson();
            employee.RealPerson.LastName = person.Nachname;
            employee.RealPerson.Firstname = person.Vorname;

            employee.RealPerson.BirthDate = person.Geburtsdatum;
            employee.RealPerson.Sex = CodeMapper.Geschlecht(person.Anrede);
            employee.RealPerson.CivilStatus = CodeMapper.Zivilstand(person.Zivilstand);
            employee.RealPerson.NationalityCode = person.Nationalitaet;
            employee.RealPerson.HomeTown = person.Heimatort;
            if (person.Adresse1 != null)
            {
                employee.VCard = new VCard();
                employee.VCard.Street = person.Adresse1.Strasse;
                employee.VCard.ZipCode = person.Adresse1.Plz;
                employee.VCard.City = person.Adresse1.Ort;
                employee.VCard.StateCode = person.Adresse1.Kanton;
                employee.VCard.CountryCode = person.Adresse1.Land;
            }


            if (!string.IsNullOrWhiteSpace(person.SozialversicherungsNr))
            {
                // SalaryExtension holds both the social insurance number and the Liechtenstein AHV
                // number, so whichever block needs it first creates it.
                if (employee.SalaryExtension == null)
                    employee.SalaryExtension = new SalaryExtension();

                employee.SalaryExtension.SocialInsuranceID = person.SozialversicherungsNr;
            }

            if (!string.IsNullOrWhiteSpace(person.AhvNrLiechtenstein))
            {
                if (employee.SalaryExtension == null)
                    employee.SalaryExtension = new SalaryExtension();

                employee.SalaryExtension.AHVNr = person.AhvNrLiechtenstein;
            }

            if (!string.IsNullOrWhiteSpace(person.BereichAbteilung))
            {
                if (employee.Department == null)
                    employee.Department = new Department();
                employee.Department.Id = person.BereichAbteilungKey;
                employee.Department.Description = person.BereichAbteilung;

            }

            if (!string.IsNullOrWhiteSpace(person.Funktion))
            {
                if (employee.Function == null)
                    employee.Function = new Function();

                employee.Function.Id = person.FunktionKey;
                employee.Function.Description = person.Funktion;
            }

            employee.Salary = new Salary();

            // Both wages come from PersonReader already rounded to two places, and are 0 when no
            // salary was found.
            employee.Salary.MonthlyWage = person.Grundlohn;
            employee.Salary.HourlyWage = person.StundenAnsatz;

            foreach (WinLohnBrowser.brimeto.domain.Kind kind in person.Kinder)
            {
                employee.Children.Add(new Child() { FullName = kind.Name, BirthDate = kind.Geburtsdatum });
            }

            //auszahlung
            Auszahlung auszahlung = null;

            if (person.Auszahlungen.Any())
            {
                // Only Bank or Post payouts with the employee as beneficiary qualify, and the
                // lowest Prio wins. OrderBy is stable, so equal priorities keep register order.
                // With no match, auszahlung stays null and no BankAccount is created.
                IEnumerable<Auszahlung> konten = person.Auszahlungen.Where(konto => (konto.Auszahlungsart == Auszahlungsart.Bank || konto.Auszahlungsart == Auszahlungsart.Post) && konto.Beguenstigter == Beguenstigter.Mitarbeiter);
                auszahlung = konten.OrderBy(konto => konto.Prio).FirstOrDefault();
            }

            if (auszahlung != null)
            {
                employee.BankAccount = new BankAccount();

                string clearingNr = auszahlung.ClearingNr;

                if (!string.IsNullOrWhiteSpace(clearingNr))
                {
                    // The clearing number holds a bank code and an optional location joined by
                    // '_'. For "1234_5", BCNumber becomes 1234 and Location becomes 5. A part that
                    // does not parse as an integer leaves its field unset.
                    List<string> clearingValues = clearingNr.Split('_').ToList<string>();
                    string bcBankCodeText = clearingValues[0];
                    int bcBankBankCode = 0;
                    if (Int32.TryParse(bcBankCodeText, out bcBankBankCode))
                        employee.BankAccount.BCNumber = bcBankBankCode;

                    if (clearingValues.Count > 1)
                    {
                        string bcLocationText = clearingValues[1];
                        int bcLocation = 0;
                        if (Int32.TryParse(bcLocationText, out bcLocation))
                            employee.BankAccount.Location = bcLocation;
                    }
                }

                // Konto
                if (auszahlung.Auszahlungsart == Auszahlungsart.Post)
                {
                    // Post payouts use the postal account number; every other qualifying payout,
                    // here only Bank, uses Konto.
                    employee.BankAccount.Account = auszahlung.PcKonto;
                }
                else
                {
                    employee.BankAccount.Account = auszahlung.Konto;
                }

                employee.BankAccount.IBAN = auszahlung.Iban;


                // The parts are joined even when empty, and only outer spaces are trimmed. Name
                // "Bank", postcode "8000" and city "Ort" give "Bank - 8000 Ort", while all-empty
                // parts leave "-".
                string bankDescription = auszahlung.BankName + " - " + auszahlung.BankPlz + " " + auszahlung.BankOrt;
                employee.BankAccount.Description = bankDescription.Trim();
            }


            return employee;
        }



        #endregion


        #region AddErrorMessage

        /// <summary>
        /// Blank or whitespace-only messages are dropped, so such an event neither gets logged nor
        /// fails the run.
        /// </summary>
        private void AddErrorMessage(string message)
        {
            if (!string.IsNullOrWhiteSpace(message))
            {
                errorMessages.Add(message);
            }
        }
        #endregion

        #region SubscribeDBclassErrorEvent
        private void SubscribeDBclassErrorEvent(DBclass db)
        {
            db.ErrorEvent += new DBclass.ErrorEventHandler(DBClasseErrorEvent);
        }
        #endregion

        #region DetachDBclassErrorEvent
        private void DetachDBclassErrorEvent(DBclass db)
        {
            // Removing a newly created delegate works because delegate equality compares target
            // and method, so it matches the one added in SubscribeDBclassErrorEvent.
            db.ErrorEvent -= new DBclass.ErrorEventHandler(DBClasseErrorEvent);
        }
        #endregion

        #region DBClasseErrorEvent
        /// <summary>
        /// Forwards each DBclass error text into errorMessages, which is how ReadPerson detects
        /// database failures.
        /// </summary>
        private void DBClasseErrorEvent(ErrorEventArgs errorEventArgs)
        {
            AddErrorMessage(errorEventArgs.Message);
        }
        #endregion 
    }
}
