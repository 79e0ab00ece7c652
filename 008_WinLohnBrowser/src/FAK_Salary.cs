/*
 * Builds the family-allowance (FAK/CAF) part of a salary declaration from payroll data, and
 * separately offers a Windows dialog for picking a certificate from an open X509 store.
 * FAK_Salary.Init must run first: it binds the database and declaration object, clears the
 * per-canton totals and reads the wage-code settings. DoFAKSalaries is then called for each staff
 * row. It splits the year into entitlement periods, and each DoFAKSalary call sums wage codes over
 * months, attaches allowance detail and folds the amounts into m_TotalFAK through addTotal.
 * Afterwards DoFAKTotals, DoFAKInstitutions and DoFAKJobs sort those totals by institution id and
 * emit either one association entry or one entry per canton institution.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;

using Brirelio.Elm.Transmitter;
using System.ServiceModel;
using System.Collections.Generic;

using System.Security.Cryptography.Xml;



namespace WinLohnBrowser
{
    /// <summary>
    /// Thin wrapper that lets the user choose a certificate from a store through the native cryptui
    /// selection dialog.
    /// </summary>
    public class StoreDialog
    {
        readonly X509Store store;

        /// <summary>
        /// The returned certificate context handle is zero when no certificate was chosen, and
        /// SetLastError keeps the Win32 error available after the call.
        /// </summary>
        [DllImport("cryptui", EntryPoint = "CryptUIDlgSelectCertificateFromStore", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern IntPtr CryptUIDlgSelectCertificateFromStore(IntPtr hCertStore, IntPtr hwnd, string pwszTitle, string pwszDisplayString, uint dwDontUseColumn, uint dwFlags, IntPtr pvReserved);
        public StoreDialog(X509Store store)
        {
            this.store = store;
        }
        /// <summary>
        /// Shows the modal dialog owned by hwnd and returns the chosen certificate, or null if none
        /// was picked; the caller must have opened the store beforehand.
        /// </summary>
        public X509Certificate2 SelectCertificate(IntPtr hwnd, string title, string displayString)
        {
            // An unopened store has no native handle, so the dialog would have no store to list.
            if (store.StoreHandle == IntPtr.Zero) throw new InvalidOperationException("X509Certificate2: Store is not open");
            IntPtr certContext = CryptUIDlgSelectCertificateFromStore(store.StoreHandle, hwnd, title, displayString, 0, 0, IntPtr.Zero);
            // The X509Certificate2 constructor builds the certificate from the native context
            // pointer.
            return certContext == IntPtr.Zero ? null : new X509Certificate2(certContext);
        }
    }

    /// <summary>
    /// Holds the state of one declaration run: the four LC_FAK_ fields hold wage-code keys read in
    /// Init, which are passed to DB.JahrGet when sums are built.
    /// </summary>
    class FAK_Salary
    {
        public string LC_FAK_Datail;
        public string LC_FAK_Basis;
        public string LC_FAK_Famzulage;
        public string LC_FAK_checkNachzahlung;

        /// <summary>
        /// Indexed by child position 0 to 3 in DoKinder; both arrays are only allocated when
        /// detailed mode is "1" and stay null otherwise.
        /// </summary>
        public string[] LC_FAK_KinderZulage;
        public string[] LC_FAK_EinmaligeZulage;

        /// <summary>
        /// Must be called before any other method, since DB and sd start null; calling it again for
        /// a new declaration resets the running totals and the tag counter.
        /// </summary>
        public void Init(DBclass DBIn, SalaryDeclarationType sdIn)
        {
            DB = DBIn;
            sd = sdIn;

            Total_FAKSalaryTags = 0;
            m_TotalFAK.Clear();

            LC_FAK_Datail = DB.PR.getValue("11100", "");
            LC_FAK_Basis = DB.PR.getValue("11101", "");
            LC_FAK_Famzulage = DB.PR.getValue("11102", "");
            LC_FAK_checkNachzahlung = DB.PR.getValue("11103", "");

            // The per-child codes are only needed for the detailed child breakdown built in
            // DoKinder.
            if (LC_FAK_Datail == "1")
            {
                LC_FAK_KinderZulage = new string[4];
                LC_FAK_KinderZulage[0] = DB.PR.getValue("11111", "");
                LC_FAK_KinderZulage[1] = DB.PR.getValue("11112", "");
                LC_FAK_KinderZulage[2] = DB.PR.getValue("11113", "");
                LC_FAK_KinderZulage[3] = DB.PR.getValue("11114", "");

                LC_FAK_EinmaligeZulage = new string[4];
                LC_FAK_EinmaligeZulage[0] = DB.PR.getValue("11121", "");
                LC_FAK_EinmaligeZulage[1] = DB.PR.getValue("11122", "");
                LC_FAK_EinmaligeZulage[2] = DB.PR.getValue("11123", "");
                LC_FAK_EinmaligeZulage[3] = DB.PR.getValue("11124", "");
            }
        }

        /// <summary>
        /// Adds one salary element's amounts to the running total for its canton id, creating that
        /// total on first sight, and writes the institution reference and canton back into FAK so
        /// each salary points at its institution. Example: two periods with canton id 3 and
        /// salaries 1000.00 and 500.00 give one total of 1500.00.
        /// </summary>
        public void addTotal(int KantonsId, ref FAKCAFSalaryType FAK, decimal FamilySupplement)
        {
            // Linear search; at most one total exists per canton id because a new one is only
            // added when no match was found.
            foreach (FAKTotal total in m_TotalFAK)
            {
                if (total.KantonsId == KantonsId)
                {
                    total.TotalKanton.TotalFAKCAFContributorySalary += FAK.FAKCAFContributorySalary;
                    // The supplement amount counts only when DoFAKSalary attached a supplement
                    // element, which it does only for a non-zero summed supplement.
                    if (FAK.FAKCAFFamilyIncomeSupplement != null)
                    {
                        total.TotalKanton.TotalFAKCAFFamilyIncomeSupplement += FamilySupplement;
                    }
                    total.TotalKanton.TotalFAKCAFFamilyIncomeSupplementSpecified = true;
                    FAK.institutionIDRef = total.InstitutionId;
                    FAK.FAKCAFWorkplaceCanton = total.kanton;
                    return;
                }
            }

            FAKTotal newTotal = new FAKTotal();
            // Canton institution rows are looked up at offset 9 plus the canton id; a missing row
            // raises message 10301 and leaves InstitutionId, branch and customer numbers null.
            DataRow row = DB.get_Vers2(9 + KantonsId);
            if (row == null) DB.DoMessage(10301, DB.getKantonAndEx(KantonsId).ToString()); else
            {
                newTotal.InstitutionId = "#" + row["nummer"].ToString();
                newTotal.BranchNumber = row["nummer"].ToString();
                newTotal.CustomerNumber = row["kunden_nr"].ToString();
            }

            newTotal.KantonsId = KantonsId;
            newTotal.kanton = DB.getKantonAndEx(KantonsId);
            newTotal.TotalKanton = new TotalFAKCAFPerCantonType();
            newTotal.TotalKanton.Canton = newTotal.kanton;

            newTotal.TotalKanton.TotalFAKCAFContributorySalary = FAK.FAKCAFContributorySalary;
            // Without a supplement the canton total starts at 0.00, so the flagged total always
            // carries a value.
            if (FAK.FAKCAFFamilyIncomeSupplement != null) newTotal.TotalKanton.TotalFAKCAFFamilyIncomeSupplement = FamilySupplement; else newTotal.TotalKanton.TotalFAKCAFFamilyIncomeSupplement = Convert.ToDecimal("0.00");
            newTotal.TotalKanton.TotalFAKCAFFamilyIncomeSupplementSpecified = true;

            FAK.institutionIDRef = newTotal.InstitutionId;
            FAK.FAKCAFWorkplaceCanton = newTotal.kanton;

            m_TotalFAK.Add(newTotal);
        }

        /// <summary>
        /// Filled by addTotal and read by the three output methods; each of them sorts it in place
        /// by InstitutionId.
        /// </summary>
        public List<FAKTotal> m_TotalFAK = new List<FAKTotal>();
        private DBclass DB = null;

        private SalaryDeclarationType sd = null;

        /// <summary>
        /// Counts the salary elements that passed the zero-salary check in DoFAKSalary; reset by
        /// Init.
        /// </summary>
        public uint Total_FAKSalaryTags = 0;

        /// <summary>
        /// Writes the collected totals into the company salary totals of the declaration; must run
        /// after all staff rows went through DoFAKSalaries.
        /// </summary>
        public void DoFAKTotals()
        {
            m_TotalFAK.Sort();
            // When an association fund is configured, every canton total is grouped under the
            // single institution read from row 37; otherwise each canton total gets its own totals
            // entry with its own institution reference.
            if (DB.getFAKVerband() > 0)
            {
                sd.Company.SalaryTotals.FAKCAFTotals = new FAKCAFTotalsType[1];
                sd.Company.SalaryTotals.FAKCAFTotals[0] = new FAKCAFTotalsType();
                DataRow row = DB.get_Vers2(37);
                if (row == null) DB.DoMessage(10301, "Verbandsausgleichskasse"); else
                {
                    sd.Company.SalaryTotals.FAKCAFTotals[0].institutionIDRef = "#" + row["nummer"].ToString();
                }
                sd.Company.SalaryTotals.FAKCAFTotals[0].TotalFAKCAFPerCanton = new TotalFAKCAFPerCantonType[m_TotalFAK.Count];

                for (int i = 0; i < m_TotalFAK.Count; i++)
                {
                    sd.Company.SalaryTotals.FAKCAFTotals[0].TotalFAKCAFPerCanton[i] = m_TotalFAK[i].TotalKanton;
                }
                return;
            }

            sd.Company.SalaryTotals.FAKCAFTotals = new FAKCAFTotalsType[m_TotalFAK.Count];
            for (int i = 0; i < m_TotalFAK.Count; i++)
            {
                sd.Company.SalaryTotals.FAKCAFTotals[i] = new FAKCAFTotalsType();
                sd.Company.SalaryTotals.FAKCAFTotals[i].institutionIDRef = m_TotalFAK[i].InstitutionId;
                sd.Company.SalaryTotals.FAKCAFTotals[i].TotalFAKCAFPerCanton = new TotalFAKCAFPerCantonType[1];
                sd.Company.SalaryTotals.FAKCAFTotals[i].TotalFAKCAFPerCanton[0] = m_TotalFAK[i].TotalKanton;
            }
        }

        /// <summary>
        /// Sums the family-supplement wage code over the same month range as DoFAKSalary, rounded
        /// to two decimals by formatting and parsing again.
        /// </summary>
        public decimal DoFamilyIncomeSupplement(int row, FAKPeriodType period, bool last, bool nachzahlung)
        {
            decimal decLohn;
            DBclass.Verbuchung verbuch = new DBclass.Verbuchung();
            decLohn = 0;
            DB.JahrGet(row, LC_FAK_Famzulage, ref verbuch);
            int Mon1, Mon2;
            Mon1 = period.von.Month;
            Mon2 = period.bis.Month;
            // The last period runs to December and a back payment starts in January, so amounts
            // booked outside the period's own months are still captured; e.g. a March to June
            // period flagged last sums months 3 to 12.
            if (last) Mon2 = 12;
            if (nachzahlung) Mon1 = 1;
            decLohn = Convert.ToDecimal(DB.JahrSumme(ref verbuch, Mon1, Mon2).ToString("0.00"));
            return (decLohn);
        }

        /// <summary>
        /// Builds one child entry per child record of the person and returns null when the person
        /// has no children, which leaves the caller's supplement item null.
        /// </summary>
        public FAKCAFFamilyIncomeSupplementDetailType DoKinder(int row, FAKPeriodType period, bool last, bool nachzahlung)
        {
            FAKCAFFamilyIncomeSupplementDetailType FamAllo = new FAKCAFFamilyIncomeSupplementDetailType();            
            DBclass.Verbuchung verbuch = new DBclass.Verbuchung();
            // Apostrophes are doubled so the key stays a valid string literal in the
            // DataTable.Select expression.
            String filter = "key ='" + DB.frm_Person.m_dt.Rows[row]["key"].ToString().Replace("'", "''") + "'";
            DataRow[] drSelectKinder = DB.frm_Kinder.m_dt.Select(filter);
            if (drSelectKinder.Length <= 0) return (null);
            // The array has one slot per child record, but only the first four are filled because
            // only four pairs of per-child wage codes exist; any later slots stay null.
            FamilyIncomePerChildType[] NeuesKind = new FamilyIncomePerChildType[drSelectKinder.Length];
            FamAllo.FamilyIncomePerChildren = NeuesKind;
            char[] separator = new char[] { ',', ';', '\t' };
            if (drSelectKinder.Length > 4)
            {
                DB.DoMessage(10302);
            }
            for (int k = 0; k < drSelectKinder.Length && k < 4; k++)
            {
                int Mon1=period.von.Month;
                int Mon2=period.bis.Month;
                if (last) Mon2 = 12;
                if (nachzahlung) Mon1 = 1;
                NeuesKind[k] = new FamilyIncomePerChildType();
                string str = drSelectKinder[k]["kind_vorname"].ToString();
                // A value like "First;Last" is split into first and last name; a single token is
                // used whole as first name, with the parent's name as last name.
                string[] name = str.Split(separator);
                if (name.Length > 1)
                {
                    NeuesKind[k].Firstname = name[0];
                    NeuesKind[k].Lastname = name[1];
                }
                else
                {
                    NeuesKind[k].Firstname = str;
                    NeuesKind[k].Lastname = DB.frm_Person.m_dt.Rows[row]["name"].ToString();
                }
                NeuesKind[k].DateOfBirth = DB.getDatefromInt(drSelectKinder[k]["kind_geb_dat"].ToString());
                NeuesKind[k].SVASNumber = drSelectKinder[k]["soznr"].ToString();
                NeuesKind[k].DateOfBirthSpecified = true;
                // Any value other than "1" in the sex column, empty included, is reported as
                // female.
                if (drSelectKinder[k]["sex"].ToString() == "1") NeuesKind[k].Sex = SexType.Male;
                else NeuesKind[k].Sex = SexType.Female;
                NeuesKind[k].SexSpecified = true;
                // The same Verbuchung object is reused, so each JahrGet call loads it again before
                // the following JahrSumme reads it.
                DB.JahrGet(row, LC_FAK_KinderZulage[k], ref verbuch);
                NeuesKind[k].FamilyIncome = Convert.ToDecimal(DB.JahrSumme(ref verbuch, Mon1, Mon2).ToString("0.00"));
                DB.JahrGet(row, LC_FAK_EinmaligeZulage[k], ref verbuch);
                NeuesKind[k].FamilyIncomeSupplementSingular = Convert.ToDecimal(DB.JahrSumme(ref verbuch, Mon1, Mon2).ToString("0.00"));
                // The one-off amount is flagged for output only when it is non-zero.
                if (NeuesKind[k].FamilyIncomeSupplementSingular != 0) NeuesKind[k].FamilyIncomeSupplementSingularSpecified = true;
                NeuesKind[k].FamilyIncomePerChildPeriod = new TimePeriodType();
                DateTime startTime = period.von;
                DateTime endTime = period.bis;
                DateTime kindGebDat = DB.getDatefromInt(drSelectKinder[k]["kind_geb_dat"].ToString());
		        // A child born after the period ends is left out, and the other children are
		        // still reported.
		        if (kindGebDat > endTime) { NeuesKind[k] = null; continue; }
                // A child born strictly inside the period gets an entitlement period starting on
                // the first day of the birth month.
                if (kindGebDat > startTime && kindGebDat < endTime)
                {
                    startTime = new DateTime(kindGebDat.Year, kindGebDat.Month, 1);
                }
                DateTime kindAzeBis = DB.getDatefromInt(drSelectKinder[k]["kind_az_bezug_bis"].ToString());
		        DateTime kindAzeVon = DB.getDatefromInt(drSelectKinder[k]["kind_az_bezug_von"].ToString());
		        DateTime kindKgaBis = DB.getDatefromInt(drSelectKinder[k]["kind_kg_bezug_bis"].ToString());
		        // An allowance end date strictly inside the period shortens the child's period; an
		        // end date outside it leaves the period end unchanged.
		        if (kindAzeBis < endTime && kindAzeBis > startTime) endTime = kindAzeBis;
                NeuesKind[k].FamilyIncomePerChildPeriod.from = startTime;
                NeuesKind[k].FamilyIncomePerChildPeriod.until = endTime;
            }
            return (FamAllo);
        }

        /// <summary>
        /// Produces one salary element for an entitlement period, or null when the contributory
        /// salary over the month range is zero, in which case nothing is added to the totals.
        /// </summary>
        public FAKCAFSalaryType DoFAKSalary(int row, FAKPeriodType period, bool last, bool nachzahlung)
        {
            FAKCAFSalaryType FamAllo = new FAKCAFSalaryType();
            
            FamAllo.FAKCAFPeriod = new TimePeriodType();
            FamAllo.FAKCAFPeriod.from = period.von;
            FamAllo.FAKCAFPeriod.until = period.bis;

            DBclass.Verbuchung verbuch = new DBclass.Verbuchung();
            DB.JahrGet(row, LC_FAK_Basis, ref verbuch);

            int Mon1,Mon2;
            Mon1=period.von.Month;
            Mon2=period.bis.Month;
            if (last) Mon2 = 12;
            if (nachzahlung) Mon1 = 1;

            FamAllo.FAKCAFContributorySalary = Convert.ToDecimal(DB.JahrSumme(ref verbuch, Mon1, Mon2).ToString("0.00"));
            // The comparison uses the two-decimal string form of the rounded sum.
            if (FamAllo.FAKCAFContributorySalary.ToString() == "0.00") return (null);

            decimal Zulage = DoFamilyIncomeSupplement(row, period, last, nachzahlung);            
            // A zero supplement leaves FAKCAFFamilyIncomeSupplement null; otherwise detailed mode
            // attaches the per-child breakdown and plain mode the single summed amount.
            if (Zulage != 0)
            {
                if (LC_FAK_Datail == "1")
                {
                    FamAllo.FAKCAFFamilyIncomeSupplement = new FAKCAFFamilyIncomeSupplementType();
                    FamAllo.FAKCAFFamilyIncomeSupplement.Item = DoKinder(row, period, last, nachzahlung);
                }
                else
                {
                    FamAllo.FAKCAFFamilyIncomeSupplement = new FAKCAFFamilyIncomeSupplementType();
                    FamAllo.FAKCAFFamilyIncomeSupplement.Item = Zulage;
                }
            }
            // addTotal also sets institutionIDRef and the canton on FamAllo, so it has to run
            // before the element is returned.
            addTotal(period.kantonsId, ref FamAllo, Zulage);
            Total_FAKSalaryTags++;

            return (FamAllo);
        }

        /// <summary>
        /// One entitlement slice within the declaration year; kantonsId carries the value column of
        /// the period row and selects the canton institution in addTotal.
        /// </summary>
        public struct FAKPeriodType
        {
            public DateTime von;
            public DateTime bis;
            public int kantonsId;
        }

        /// <summary>
        /// Fills the staff entry at the same index as the person row with FAK salary elements, one
        /// for each entitlement period that overlaps the declaration year.
        /// </summary>
        public void DoFAKSalaries(int row)
        {
            List<FAKPeriodType> LohnBerechtigungAnteil = new List<FAKPeriodType>();
            DataRow[] dr = null;
            // Period rows hold dates as integers of the form yyyymmdd, so for year Y the year
            // starts at Y*10000+101 and ends at Y*10000+1231.
            int anz = DB.getAllLohncodePeriode(ref dr, DB.frm_Person.m_dt.Rows[row]["key"].ToString(), 6);
            foreach (DataRow drFAK in dr)
            {
                if (Convert.ToInt32(drFAK["wert"].ToString()) > 0)
                {
                    // An open end (zero) is treated as the end of the declaration year, and the
                    // row itself is changed in place.
                    if (Convert.ToInt32(drFAK["bis"].ToString()) == 0) drFAK["bis"] = DB.m_ActualJear * 10000 + 1231;
                    if (Convert.ToInt32(drFAK["bis"].ToString()) < DB.m_ActualJear * 10000 + 101)
                    {
                        continue;
                    }
                    if (Convert.ToInt32(drFAK["von"].ToString()) > DB.m_ActualJear * 10000 + 1231)
                    {
                        continue;
                    }
                    if (Convert.ToInt32(drFAK["wert"].ToString()) == 0)
                    {
                        continue;
                    }
                    // Periods starting before the year are clamped to its first day.
                    if (Convert.ToInt32(drFAK["von"].ToString()) < DB.m_ActualJear * 10000 + 101) drFAK["von"] = DB.m_ActualJear * 10000 + 101;
                    FAKPeriodType newFAK = new FAKPeriodType();
                    newFAK.von = DB.getDatefromInt(drFAK["von"].ToString());
                    newFAK.bis = DB.getDatefromInt(drFAK["bis"].ToString());
                    int agi = Convert.ToInt32(drFAK["wert"].ToString());
                    newFAK.kantonsId = agi;

                    LohnBerechtigungAnteil.Add(newFAK);
                }
            }
            if (LohnBerechtigungAnteil.Count > 0)
            {
                anz = 0;
                sd.Company.Staff[row].FAKCAFSalaries = new FAKCAFSalaryType[LohnBerechtigungAnteil.Count];
                foreach (FAKPeriodType Anteil in LohnBerechtigungAnteil)
                {
                    // Only the final period is flagged last, so only its sum extends to December.
                    sd.Company.Staff[row].FAKCAFSalaries[anz] = DoFAKSalary(row, Anteil, (anz == LohnBerechtigungAnteil.Count - 1), false);
                    anz++;
                }
            }
            else
            {
                DBclass.Verbuchung verbuch = new DBclass.Verbuchung();
                // With no period in the year, a back payment is reported only when the check wage
                // code yields a booking for the person.
                if (DB.JahrGet(row, LC_FAK_checkNachzahlung, ref verbuch))
                {
                    anz = DB.getAllLohncodePeriode(ref dr, DB.frm_Person.m_dt.Rows[row]["key"].ToString(), 6);
                    if (anz > 0)
                    {
                        // The last returned period row is used, with its start clamped to the
                        // first day of the previous year; the last and back-payment flags make the
                        // salary sum run over months 1 to 12.
                        if (Convert.ToInt32(dr[anz - 1]["wert"].ToString()) > 0)
                        {
                            FAKPeriodType newFAK = new FAKPeriodType();
                            newFAK.bis = DB.getDatefromInt(dr[anz - 1]["bis"].ToString());
                            if (Convert.ToInt32(dr[anz - 1]["von"].ToString()) < (DB.m_ActualJear - 1) * 10000 + 101) newFAK.von = DB.getDatefromInt(((DB.m_ActualJear - 1) * 10000 + 101).ToString()); else
                                newFAK.von = DB.getDatefromInt(dr[anz - 1]["von"].ToString());
                            int agi = Convert.ToInt32(dr[anz - 1]["wert"].ToString());
                            newFAK.kantonsId = agi;
                            sd.Company.Staff[row].FAKCAFSalaries = new FAKCAFSalaryType[1];
                            sd.Company.Staff[row].FAKCAFSalaries[0] = DoFAKSalary(row, newFAK, true, true);
                            anz++;
                        }
                    }
                }
            }
            // If every element came back null because all salaries were zero, the array is removed
            // so no FAK salaries are written for this person.
            if (sd.Company.Staff[row].FAKCAFSalaries == null) return;
            for (int i = 0; i < sd.Company.Staff[row].FAKCAFSalaries.Length; i++)
            {
                if (sd.Company.Staff[row].FAKCAFSalaries[i] != null) return;
            }
            sd.Company.Staff[row].FAKCAFSalaries = null;
        }

        /// <summary>
        /// Returns customer identification entries for the FAK institutions, in the same sorted
        /// order as DoFAKTotals.
        /// </summary>
        public FAKCAFCustomerIdentificationType[] DoFAKInstitutions()
        {
            m_TotalFAK.Sort();
            FAKCAFCustomerIdentificationType[] FAKInstitution;
            if (DB.getFAKVerband() > 0)
            {
                FAKInstitution = new FAKCAFCustomerIdentificationType[1];
                DataRow row = DB.get_Vers2(37);
                // A missing association row leaves the single array slot null.
                if (row == null) DB.DoMessage(10301, "Verbandsausgleichskasse"); else
                {
                    FAKInstitution[0] = new FAKCAFCustomerIdentificationType();
                    FAKInstitution[0].institutionID = "#" + row["nummer"].ToString();
                    FAKInstitution[0].FAKCAFBranchNumber = row["nummer"].ToString();
                    FAKInstitution[0].FAKCAFCustomerNumber = row["kunden_nr"].ToString();
                }
            }
            else
            {
                FAKInstitution = new FAKCAFCustomerIdentificationType[m_TotalFAK.Count];
                for (int i = 0; i < m_TotalFAK.Count; i++)
                {
                    FAKInstitution[i] = new FAKCAFCustomerIdentificationType();
                    FAKInstitution[i].institutionID = m_TotalFAK[i].InstitutionId;
                    // Branch and customer numbers are read again from the canton row rather than
                    // from the values held in FAKTotal; a missing row raises message 10303 and
                    // leaves them null.
                    DataRow row = DB.get_Vers2(9 + m_TotalFAK[i].KantonsId);
                    if (row == null) DB.DoMessage(10303, m_TotalFAK[i].kanton.ToString()); else
                    {
                        FAKInstitution[i].FAKCAFBranchNumber = row["nummer"].ToString();
                        FAKInstitution[i].FAKCAFCustomerNumber = row["kunden_nr"].ToString();
                    }
                }
            }
            return (FAKInstitution);
        }

        /// <summary>
        /// Returns one control entry per institution, each flagged for processing by the
        /// distributor; with an association fund it is a single entry for row 37, or a null slot if
        /// that row is missing.
        /// </summary>
        public ControlsMultiType[] DoFAKJobs()
        {
            m_TotalFAK.Sort();

            ControlsMultiType[] Jobs;
            if (DB.getFAKVerband() > 0)
            {
                Jobs = new ControlsMultiType[1];
                DataRow drref = DB.get_Vers2(37);
                if (drref == null) DB.DoMessage(10301, "Verbandsausgleichskasse"); else
                {
                    Jobs[0] = new ControlsMultiType();
                    Jobs[0].institutionIDRef = "#" + drref["nummer"];
                    Jobs[0].ProcessByDistributor = true;
                }
                return (Jobs);
            }

            Jobs = new ControlsMultiType[m_TotalFAK.Count];
            for (int i = 0; i < m_TotalFAK.Count; i++)
            {
                Jobs[i] = new ControlsMultiType();
                Jobs[i].institutionIDRef = m_TotalFAK[i].InstitutionId;
                Jobs[i].ProcessByDistributor = true;
            }
            return (Jobs);
        }

        /// <summary>
        /// Running total for one canton; ordering and equality use only InstitutionId, so the sorts
        /// in the output methods order entries by institution reference.
        /// </summary>
        public class FAKTotal : IEquatable<FAKTotal>, IComparable<FAKTotal>
        {
            public int KantonsId;
            public string InstitutionId;
            public string BranchNumber;
            public string CustomerNumber;
            public CantonAndEXType kanton;
            public TotalFAKCAFPerCantonType TotalKanton;

            public override string ToString()
            {
                return InstitutionId;
            }
            /// <summary>
            /// The hash code stays the default object hash and does not depend on InstitutionId.
            /// </summary>
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            public bool Equals(FAKTotal tot)
            {
                return tot.InstitutionId == InstitutionId;
            }

            public int CompareTo(FAKTotal tot)
            {
                return string.Compare(InstitutionId, tot.InstitutionId);
            }
        };
    }
}
