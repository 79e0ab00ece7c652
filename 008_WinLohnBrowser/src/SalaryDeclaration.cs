/*
 * Builds an in-memory salary declaration request from the person, company and lookup tables held
 * by DBclass, and shows one result row per processed employee in the dialog's grid. DoBrirelio and
 * DoBrirelio_Ersatzmeldung keep the dialog controls and then call DoSalaryDeclaration. That method
 * creates the request, calls Init with DB and sd on every enabled domain helper, fills company and
 * staff data, drops employees without salary sections, and then builds the request context,
 * institutions, job addressees, substitution and general description. Every step writes into the
 * shared sd object, so the helpers must be initialised before DoCompany runs. SetAllStati reads
 * the staff built by such a run.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace WinLohnBrowser
{
    using Brirelio.Elm.Transmitter;
    using System.ServiceModel;
    using static CTStruct;

    /// <summary>
    /// Holds the declaration being built and the domain helpers that each fill their own salary
    /// sections for the same declaration and grid run.
    /// </summary>
    public class SalaryDeclaration
    {
        /// <summary>
        /// The declaration inside DB._SalaryRequest. DoSalaryDeclaration assigns it, and every Do*
        /// method writes into it by person row index.
        /// </summary>
        private SalaryDeclarationType sd;

      
        /// <summary>
        /// Error count handed to DLG.UpdateGrid after each inserted row. Each entry point resets it
        /// to 0.
        /// </summary>
        public int m_ChkError = 0;
        public int m_ChkWarning = 0;
        /// <summary>
        /// Data source for every lookup. It also carries the flags that choose which domains are
        /// built and receives the finished requests.
        /// </summary>
        public DBclass DB;

        private DataGridView m_Grid;
        private ProgressBar PB;
        private ELMFilter DLG;

        /// <summary>
        /// One helper per domain. Each one is Init'd with DB and sd only when its flag is set, and
        /// only then used by DoPerson, DoInitInstitutions, DoInitJob and DoCompany.
        /// </summary>
        private TaxAtSource QST = new TaxAtSource();
        private AHV_Salary AHV = new AHV_Salary();
        private Tax_Salaries Tax = new Tax_Salaries();
        private BVG_Salary BVG = new BVG_Salary();
        private FAK_Salary FAK = new FAK_Salary();
        private UVG_Salary UVG = new UVG_Salary();
        private UVGZ_Salary UVGZ = new UVGZ_Salary();
        private KTG_Salary KTG = new KTG_Salary();
        private StatisticSalary Statistic = new StatisticSalary();


        


        /// <summary>
        /// Entry point for a normal declaration. It stores the dialog's grid and progress bar and
        /// parses the selected tax-at-source cantons before building.
        /// </summary>
        public void DoBrirelio(DBclass DBin, ELMFilter  Dialog, bool DatenVorabgleich)
        {
           
            DB = DBin;
            DLG = Dialog;
            m_Grid = Dialog.dataGridView_Erstellen;
            PB = Dialog.progressBar1;

            m_ChkError = 0;

            // The canton selection is a semicolon list, and empty pieces are dropped. For example
            // "ZH;;BE;" becomes {"ZH","BE"}, and DoInitJob later turns these into addressee
            // references.
            DB.m_SelQstKanton = DLG.GetKantonCheckedBox().Split(";".ToCharArray(),
                System.StringSplitOptions.RemoveEmptyEntries);

            if (DB.m_SelQstKanton != null && DB.m_SelQstKanton.Length > 1)
            {
                for(int i = 0; i < DB.m_SelQstKanton.Length; i++)
                {
                    // Empty entries are set to null. DoInitJob skips null and empty entries and
                    // leaves their slots unset.
                    if (string.IsNullOrEmpty(DB.m_SelQstKanton[i])) DB.m_SelQstKanton[i] = null;
                }
            }

            DoSalaryDeclaration(DatenVorabgleich);
        }

        /// <summary>
        /// Entry point for a replacement declaration. It stores the same dialog references but does
        /// not assign DB.m_SelQstKanton, so that value must already be set on DB when QST is
        /// enabled.
        /// </summary>
        public void DoBrirelio_Ersatzmeldung(DBclass DBin, ELMFilter Dialog, bool DatenVorabgleich)
        {

            DB = DBin;
            DLG = Dialog;
            m_Grid = Dialog.dataGridView_Erstellen;
            PB = Dialog.progressBar1;

            m_ChkError = 0;


            DoSalaryDeclaration(DatenVorabgleich);
        }


     

        /// <summary>
        /// Fills entry and withdrawal dates from the last node of the person's entry/exit linked
        /// list. It returns false if any list node or the record itself cannot be read.
        /// </summary>
        private bool DoEinAustritt(int row)
        {

            int l_einaustritt = Convert.ToInt32(DB.frm_Person.m_dt.Rows[row]["l_einaustritt"].ToString());
            CTStruct.tagLINKEDLISTRECSTRU ll = new CTStruct.tagLINKEDLISTRECSTRU();
            // Walks the chain until next_key is 0. ll then holds the last node, and only that
            // node's target_key is used as the record key.
            do
            {
                if (!DB.getLL(l_einaustritt, ref ll))
                    return false;
                l_einaustritt = ll.next_key;
            }
            while (l_einaustritt != 0);

            Type eintragstyp = typeof(EINAUSTRITTRECSTRU);
            int len = Marshal.SizeOf(eintragstyp);

            CTStruct.EINAUSTRITTRECSTRU eintrag = new CTStruct.EINAUSTRITTRECSTRU();

            IntPtr tempRecord = IntPtr.Zero;
            IntPtr recKey = IntPtr.Zero;
            tempRecord = Marshal.AllocCoTaskMem(len);
            // The 8-byte key buffer holds the int32 record key at offset 0 and a zero int16 at
            // offset 4. Both unmanaged buffers are freed on each return path.
            recKey = Marshal.AllocCoTaskMem(8);
            Marshal.WriteInt32(recKey, 0, ll.target_key);
            Marshal.WriteInt16(recKey, 4, 0);
            if (ctree.WL_GetRecord(DB.EAUSdataHandle, 1, recKey, tempRecord)
                 == 0)
            {
                eintrag = (CTStruct.EINAUSTRITTRECSTRU)Marshal.PtrToStructure(tempRecord, eintragstyp);

                sd.Company.Staff[row].Work.EntryDate = DB.getDatefromInt(eintrag.eintritt.ToString());
                // A withdrawal value of 0 means no exit. Only a non-zero value sets WithdrawalDate
                // and its Specified flag.
                if (eintrag.austritt != 0)
                {
                    sd.Company.Staff[row].Work.WithdrawalDate = DB.getDatefromInt(eintrag.austritt.ToString());
                    sd.Company.Staff[row].Work.WithdrawalDateSpecified = true;
                }
                Marshal.FreeCoTaskMem(tempRecord);
                Marshal.FreeCoTaskMem(recKey);
                return true;
                
            }else{
                Marshal.FreeCoTaskMem(recKey);
                Marshal.FreeCoTaskMem(tempRecord);

                // On a failed record read, both check counters are reset to 0 before returning
                // false.
                m_ChkError = 0;
                m_ChkWarning = 0;
                return false;
            }
        }

        /// <summary>
        /// Sets WorkingTime.Item from salary codes, in order of preference. The first non-zero code
        /// is stored as a whole-number string, the second code as a two-decimal decimal, and the
        /// workplace field "std_pro_woche" is the last fallback.
        /// </summary>
        private void DoWorkingTime(int row)
        {


            sd.Company.Staff[row].Work.WorkingTime = new WorkingTimeType();
            double dvalue = 0;

            if(DB.getSALCode(row, DB.PR.getIntValue("10005"), ref dvalue, 
                Convert.ToInt32(DB.frm_Person.m_dt.Rows[row]["l_reswert"].ToString())))
            {
                // A non-zero value wins and ends the method, rounded to a string. For example 41.6
                // becomes "42".
                if(dvalue != 0)
                {
                    sd.Company.Staff[row].Work.WorkingTime.Item = dvalue.ToString("0");
                    return;
                }
            }


            // Second choice. Its value is stored as a decimal rounded to two places, so 40.125
            // becomes 40.13 (rounding away from zero on the string format).
            if(DB.getSALCode(row, DB.PR.getIntValue("10004"), ref dvalue,
                Convert.ToInt32(DB.frm_Person.m_dt.Rows[row]["l_reswert"].ToString())))
            sd.Company.Staff[row].Work.WorkingTime.Item = Convert.ToDecimal(dvalue.ToString("0.00"));

            // If both codes gave 0, the workplace value is read. When that field is empty, message
            // 10002 is raised and Item ends up as 0.
            if(dvalue == 0)
            {
              // Kann ' im vorherigen Monat geändert worden sein,
              string wert = DB.WP.getAPLFeld(DB.frm_Person.m_dt.Rows[row]["key"].ToString(), "std_pro_woche", 0, 0);
              
              if (wert == "") DB.DoMessage(10002);
              else dvalue = Convert.ToDouble(wert); 

                sd.Company.Staff[row].Work.WorkingTime.Item = Convert.ToDecimal(dvalue.ToString("0.00"));
            }
         

        }

        /// <summary>
        /// Builds the Work section. Work is created first because DoWorkingTime and DoEinAustritt
        /// write into it.
        /// </summary>
        private void DoWork(int row)
        {

            sd.Company.Staff[row].Work = new WorkType();

            DoWorkingTime(row);

            double dvalue = 0;

            // The activity rate is stored as a whole-number string. If the code lookup fails,
            // message 10003 is raised and ActivityRate stays unset.
            if(DB.getSALCode(row, DB.PR.getIntValue("10002"), ref dvalue,
                Convert.ToInt32(DB.frm_Person.m_dt.Rows[row]["l_salaer"].ToString())))
             sd.Company.Staff[row].Work.ActivityRate = dvalue.ToString("0");
            else  DB.DoMessage(10003);

           DoEinAustritt(row);
           
            dvalue = 0;

            DB.getSALCode(row, DB.PR.getIntValue("10003"), ref dvalue,
                Convert.ToInt32(DB.frm_Person.m_dt.Rows[row]["l_reswert"].ToString()));

            // Only 1 to 365 is accepted. For example 25 becomes "25", while 0 (also the value when
            // the lookup found nothing) raises message 10004 and leaves LeaveEntitlement unset.
            if (dvalue < 1 || dvalue > 365)
                DB.DoMessage(10004);
            else
            {
                sd.Company.Staff[row].Work.LeaveEntitlement = dvalue.ToString();
            }

        }

        /// <summary>
        /// Reads the social insurance number from the first supplementary-data row whose perskey
        /// matches the person key. If there is no such row, the identification object stays without
        /// an Item.
        /// </summary>
        private void DoSocialInsuranceIdentification(int row)
        {

            sd.Company.Staff[row].Particulars.SocialInsuranceIdentification =
                            new SocialInsuranceIdentificationType();

            string selstr = "perskey ='" + DB.frm_Person.m_dt.Rows[row]["key"].ToString() + "'";
            DataRow[] foundRows;
            foundRows = DB.frm_PersZus.m_dt.Select(selstr);
            if (foundRows != null)
            {
                if (foundRows.Length > 0)
                {
                    DataRow row1 = foundRows[0];
                    string sv_nr = row1["soznr"].ToString().Trim();
                    // An empty value or the unfilled input mask counts as missing. Missing numbers
                    // are sent as an EmptyType1 marker and raise message 10001.
                    if (string.IsNullOrEmpty(sv_nr) || sv_nr == "___.____.____.__")
                    {
                        sd.Company.Staff[row].Particulars.SocialInsuranceIdentification.Item = new EmptyType1();

                        DB.DoMessage(10001);
                    }
                    else
                        sd.Company.Staff[row].Particulars.SocialInsuranceIdentification.Item = sv_nr;

                }
            }
        }


        /// <summary>
        /// Fills the address from two linked-list lookups. l_wohnort leads to the postal code
        /// record for city, ZIP, country and canton, and l_adr leads to the street. If the first
        /// lookup fails, Address stays empty.
        /// </summary>
        private void DoAdress(int row)
        {

            sd.Company.Staff[row].Particulars.Address = new AddressType();

            CTStruct.tagLINKEDLISTRECSTRU ll = new CTStruct.tagLINKEDLISTRECSTRU();


            if (DB.getLL(Convert.ToInt32(DB.frm_Person.m_dt.Rows[row]["l_wohnort"].ToString()),
                ref ll))
            {
                string plzort = "";
                CTStruct.PLZORTRECSTRU po = new CTStruct.PLZORTRECSTRU();
                if (DB.getPLZ(ll.target_key, ref plzort, ref po))
                {
                    sd.Company.Staff[row].Particulars.Address.City = plzort;
                    sd.Company.Staff[row].Particulars.Address.ZIPCode=po.plz;
                    sd.Company.Staff[row].Particulars.Address.Country = DB.GetLandName(po.land);

                    sd.Company.Staff[row].Particulars.ResidenceCanton = DB.getKantonAndEx(po.kt);

                    // A municipality ID is only looked up for cantons other than EX.
                    // MunicipalityIDSpecified is set for every non-EX canton, whether or not
                    // getGNr succeeds.
                    if (sd.Company.Staff[row].Particulars.ResidenceCanton != Brirelio.Elm.Transmitter.CantonAndEXType.EX)
                    {
                        short gnr = 0;
                        if (DB.getGNr(po.plz, ref gnr, ref po))
                            sd.Company.Staff[row].Particulars.MunicipalityID = gnr;
                        sd.Company.Staff[row].Particulars.MunicipalityIDSpecified = true;
                    }
                }
                else
                    DB.DoMessage(10005);

                if (DB.getLL(Convert.ToInt32(DB.frm_Person.m_dt.Rows[row]["l_adr"].ToString()), ref ll))
                {
                    // If the street list cannot be read, Street is set to an empty string rather
                    // than left null.
                    sd.Company.Staff[row].Particulars.Address.Street = DB.getAddress(ll.target_key);
                }
                else
                {
                    sd.Company.Staff[row].Particulars.Address.Street = "";
                }



            }

        }

        /// <summary>
        /// Builds Particulars: name, number, sex, birth date and nationality straight from the
        /// person row, then the address, civil status, residence, language and insurance number
        /// through helpers. Particulars is created first because every helper writes into it.
        /// </summary>
        private void DoParticulars(int row)
        {
            sd.Company.Staff[row].Particulars =
                new ParticularsType();
            sd.Company.Staff[row].Particulars.EmployeeNumber = DB.frm_Person.m_dt.Rows[row]["pnr"].ToString();
            sd.Company.Staff[row].Particulars.Lastname = DB.frm_Person.m_dt.Rows[row]["name"].ToString();
            sd.Company.Staff[row].Particulars.Firstname = DB.frm_Person.m_dt.Rows[row]["vorname"].ToString();


            // Only code "2" (Herr) is mapped to male. Any other salutation code, including an empty
            // one, gives female.
            if (DB.frm_Person.m_dt.Rows[row]["c_anrede"].ToString() == "2")
                sd.Company.Staff[row].Particulars.Sex = SexType.Male;
            else
                sd.Company.Staff[row].Particulars.Sex = SexType.Female;


            sd.Company.Staff[row].Particulars.DateOfBirth =
                DB.getDatefromInt(DB.frm_Person.m_dt.Rows[row]["gebdat"].ToString());

            sd.Company.Staff[row].Particulars.Nationality =
                DB.getLand(DB.frm_Person.m_dt.Rows[row]["k_Landsmann"].ToString());

            Int64 ReswertDate = 0;
            // SingleParent is a presence marker. It is added only when the date for result value
            // 198 is found and is greater than 0.
            if (DB.getResWertDate(row, 198, ref ReswertDate))
            {
                if (ReswertDate > 0)
                    sd.Company.Staff[row].Particulars.SingleParent = new EmptyType1();
            }

            DoAdress(row);

            DoCivilStatus(row);

            DoResidenceCategory(row);

            DoLanguageCode(row);


            DoSocialInsuranceIdentification(row);
        }


        /// <summary>
        /// Processes one person table row. Inactive rows return at once and leave Staff[row] null.
        /// Active rows get a new grid row, a fresh PersonType and their particulars, work data and
        /// every enabled domain section.
        /// </summary>
        private void DoPerson(int row)
        {
            int c_status = Convert.ToInt32(DB.frm_Person.m_dt.Rows[row]["c_status"].ToString());

            // Bit 0 of c_status marks an active record. For example status 3 is processed, while
            // status 2 is skipped.
            if ((c_status & 1) == 0) // active record?
                return;

            DateTime dtEintritt = DateTime.MinValue;
            DateTime dtAustritt = DateTime.MinValue;

            DB.GetEinAustritt(row, ref dtEintritt, ref dtAustritt);

            m_Grid.AllowUserToAddRows = true;
            // The new-row placeholder (NewRowIndex) exists only while AllowUserToAddRows is true.
            // Cloning it gives an empty row with the same columns.
            DataGridViewRow newRow = (DataGridViewRow)m_Grid.Rows[m_Grid.NewRowIndex].Clone();
            // The new row is stored in DB.GR before any domain processing, and DB.MessageCount is
            // reset, so each person starts with its own row and count.
            DB.GR = newRow;

            // Cell 1 starts at the ok severity, and cell 4 is checked. Cell 7 stays empty when no
            // exit date came back, that is, when it is still DateTime.MinValue.
            newRow.Cells[1].Value = Convert.ToInt32(DBclass.Severity.ok).ToString();
            newRow.Cells[3].Value = DB.frm_Person.m_dt.Rows[row]["pnr"].ToString();
            newRow.Cells[4].Value = true;
            newRow.Cells[5].Value = DB.frm_Person.m_dt.Rows[row]["name"].ToString() + " " +
                  DB.frm_Person.m_dt.Rows[row]["vorname"].ToString();
            newRow.Cells[6].Value = dtEintritt.ToString("dd.MM.yyyy");
            if (dtAustritt > DateTime.MinValue) newRow.Cells[7].Value = dtAustritt.ToString("dd.MM.yyyy");
            else newRow.Cells[7].Value = "";
            // Variable initialisieren
            DB.MessageCount = 0;

            // Any earlier object at this index is replaced, so sections from an earlier run cannot
            // carry over.
            sd.Company.Staff[row] = null;
            sd.Company.Staff[row] = new PersonType();


            DoParticulars(row);

            DoWork(row);
            

            if (DB.m_DoAHV)
            {
                
                AHV.DoAHVASVSaleries(row);
            }

            if (DB.m_DoAHV_EMA)
            {
                AHV.DoAHVASVEinAustritte(row);
            }

            if (DB.m_DoUVG)
            {
              
                UVG.DoUVGSalaries(row);
            }

            if (DB.m_DoUVGZ)
            {
               
                UVGZ.DoUVGZSalaries(row);
            }

            if (DB.m_DoKTG)
            {
               
                KTG.DoKTGSalaries(row);
            }

            if (DB.m_DoFAK)
            {
                
                FAK.DoFAKSalaries(row);
            }
            if (DB.m_DoBVG)
            {
              
                // The same BVG method runs twice with different flags: false for the salary
                // declaration and true for the entry/exit variant.
                BVG.DoBVGSalaries(row, false);
            }

            if (DB.m_DoBVG_EMA)
            {
               
                BVG.DoBVGSalaries(row, true);
            }

            if (DB.m_DoTax)
            {
                
                Tax.DoTaxSalaries(row);
            } 

            if (DB.m_DoStatistik)
            {
                
                Statistic.DoStatisticSalaries(row);
            }

            if (DB.m_DoQST)
            {
                
                QST.DoTaxAtSource_Salaries(row);
              
            }

            // The row is inserted at the top of the grid only if at least one salary section was
            // filled. An employee with no sections gets no grid row.
            if (!IfEmptyStaff(row))
            {
                m_Grid.Rows.Insert(0, newRow);
                DLG.UpdateGrid(m_ChkError);
            }

            // Turning AllowUserToAddRows off again removes the placeholder row that was used for
            // cloning.
            m_Grid.AllowUserToAddRows = false;
            m_Grid.Update();

        }


        /// <summary>
        /// Runs DoPerson for each selected person in key order and then compacts the filled entries
        /// into a new array. It returns false as soon as the user's stop flag is seen, leaving
        /// Staff as the full-length, uncompacted array.
        /// </summary>
        private bool DoStaff()
        {


            if (PB != null)
            {
                // The progress bar gets ten more steps than there are persons.
                PB.Maximum = DB.frm_Person.m_dt.Rows.Count + 10;
                PB.Value = 0;
            }

            m_Grid.Rows.Clear();
            
            // Staff is indexed by table row during processing, so it must be as long as the table.
            sd.Company.Staff = new PersonType[DB.frm_Person.m_dt.Rows.Count];
            PersonType[] pt = new PersonType[DB.frm_Person.m_dt.Rows.Count];
            int row_p = 0;
            int row = 0;
            DataRow[] allrows = DB.frm_Person.m_dt.Select("", "key");
            foreach (DataRow rw in allrows)
            {
                // Met nouveau test pour inscrire les salaires des personnes sélectionnées.
                if (DLG.ActivPNR != "" && DLG.ActivPNR.Contains(" " + rw["pnr"].ToString() + ",") == false)
                {

                }
                else
                {
                    // The first column's value is used as the row index into both the person table
                    // and Staff, so it must lie between 0 and Rows.Count-1.
                    row = Convert.ToInt32(rw[0].ToString());

                    if (PB != null) PB.Value += 1;
                    DLG.button_Stop.Select();
                    // Pumping messages lets a click on the stop button set DB.m_DoStop before the
                    // next person is processed.
                    Application.DoEvents();

                    if (DB.m_DoStop)
                        return false;

                    DoPerson(row);
                    // Only non-null entries are copied, so pt ends up with the filled persons
                    // first, followed by null slots.
                    if (sd.Company.Staff[row] != null)
                        pt[row_p++] = sd.Company.Staff[row];
                }
            }


            sd.Company.Staff = pt;

           return true;
        }

        /// <summary>
        /// Maps wage code 0 to the person's language. Code 1 gives fr, 2 gives it, 3 gives en, and
        /// any other value gives de. When the code lookup fails, LanguageCodeSpecified is not set.
        /// </summary>
        private void DoLanguageCode(int row )
        {

            Int64 c_code = 0;

            if (!DB.getLohnCode(row, 0, ref c_code))
                return;


            switch (c_code)
            {
                case 1:
                    sd.Company.Staff[row].Particulars.LanguageCode = Brirelio.Elm.Transmitter.LanguageCodeType1.fr;
                    break;
                case 2:
                    sd.Company.Staff[row].Particulars.LanguageCode = Brirelio.Elm.Transmitter.LanguageCodeType1.it;
                    break;
                case 3:
                    sd.Company.Staff[row].Particulars.LanguageCode = Brirelio.Elm.Transmitter.LanguageCodeType1.en;
                    break;
                default:
                    sd.Company.Staff[row].Particulars.LanguageCode = Brirelio.Elm.Transmitter.LanguageCodeType1.de;
                    break;

            }


            sd.Company.Staff[row].Particulars.LanguageCodeSpecified = true;
        }

        /// <summary>
        /// Looks up the person's permit record by k_auslbewilligung and maps its aufenhaltsbew code
        /// to a residence category. If no record matches, nothing is set.
        /// </summary>
        private void DoResidenceCategory(int row)
        {
            string selstr = "key ='" + DB.frm_Person.m_dt.Rows[row]["k_auslbewilligung"].ToString() + "'";
            DataRow[] foundRows;
            foundRows = DB.frm_Bewilligung.m_dt.Select(selstr);

            if (foundRows != null)
            {
                if (foundRows.Length > 0)
                {
                    sd.Company.Staff[row].Particulars.ResidenceCategorySpecified = true;

                    DataRow row1 = foundRows[0];
                    switch (Convert.ToInt32(row1["aufenhaltsbew"].ToString()))
                    {
                        case 1:
                            sd.Company.Staff[row].Particulars.ResidenceCategory = 
                                ResidenceCategoryType.B;
                            break;
                        case 2:
                            sd.Company.Staff[row].Particulars.ResidenceCategory =
                                ResidenceCategoryType.CH;
                            break;
                        case 3:
                            sd.Company.Staff[row].Particulars.ResidenceCategory =
                               ResidenceCategoryType.ChefCadre ;
                            break;
                        // Codes 5, 8, 9, 10 and 11 all map to category G.
                        case 5:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                            sd.Company.Staff[row].Particulars.ResidenceCategory =
                               ResidenceCategoryType.G;
                            break;
                        case 14:
                            sd.Company.Staff[row].Particulars.ResidenceCategory =
                               ResidenceCategoryType.L;
                            break;
                        // Unknown codes clear the Specified flag set above, so no residence
                        // category is sent.
                        default:
                            sd.Company.Staff[row].Particulars.ResidenceCategorySpecified = false;
                            break;
                    }


                }
            }
        }
        /// <summary>
        /// Maps c_zivilstand 0 to 9 to civil status values, with any other code giving unmarried,
        /// and sets a valid-as-of date.
        /// </summary>
        private void DoCivilStatus(int row)
        {

            sd.Company.Staff[row].Particulars.CivilStatus =
                            new CivilStatusAndDateType();

            switch (Convert.ToInt32(DB.frm_Person.m_dt.Rows[row]["c_zivilstand"].ToString()))
            {
                case 0:
                    sd.Company.Staff[row].Particulars.CivilStatus.Status = CivilStatusType.single;
                    break;
                case 1:
                    sd.Company.Staff[row].Particulars.CivilStatus.Status = CivilStatusType.married;
                    break;
                case 2:
                    sd.Company.Staff[row].Particulars.CivilStatus.Status = CivilStatusType.widowed;
                    break;
                case 3:
                    sd.Company.Staff[row].Particulars.CivilStatus.Status = CivilStatusType.RPRegisteredPartnership;
                    break;
                case 4:
                    sd.Company.Staff[row].Particulars.CivilStatus.Status = CivilStatusType.divorced;
                    break;
                case 5:
                    sd.Company.Staff[row].Particulars.CivilStatus.Status = CivilStatusType.unmarried;
                    break;
                case 6:
                    sd.Company.Staff[row].Particulars.CivilStatus.Status = CivilStatusType.DPRDissolvedPartnership ;
                    break;
                case 7:
                    sd.Company.Staff[row].Particulars.CivilStatus.Status = CivilStatusType.PErPartnerDeceased;
                    break;
                case 8:
                    sd.Company.Staff[row].Particulars.CivilStatus.Status = CivilStatusType.separated;
                    break;
                case 9:
                    sd.Company.Staff[row].Particulars.CivilStatus.Status = CivilStatusType.UNAdivorcedButYetToRemarry;
                    break;
                default:
                    sd.Company.Staff[row].Particulars.CivilStatus.Status = CivilStatusType.unmarried;
                    break;
            }


        
            // ValidAsOf defaults to the birth date. It is replaced by the partner's ehedat only
            // when k_ehe_partner is greater than 0 and a matching partner row exists.
            sd.Company.Staff[row].Particulars.CivilStatus.ValidAsOf =
               DB.getDatefromInt(DB.frm_Person.m_dt.Rows[row]["gebdat"].ToString());
            sd.Company.Staff[row].Particulars.CivilStatus.ValidAsOfSpecified = true;

            int partner_key = Convert.ToInt32(DB.frm_Person.m_dt.Rows[row]["k_ehe_partner"].ToString());

            if (partner_key > 0)
            {
                string selstr = "key ='" + partner_key + "'";
                DataRow[] foundRows;
                foundRows = DB.frm_Partner.m_dt.Select(selstr);

                if (foundRows != null)
                {
                    if (foundRows.Length > 0)
                    {
                        DataRow row1 = foundRows[0];

                        sd.Company.Staff[row].Particulars.CivilStatus.ValidAsOf =
                            DB.getDatefromInt(row1["ehedat"].ToString());

                    }
                }
            }
        }
        
        /// <summary>
        /// Returns true only when all nine salary sections of Staff[row] are null. Staff[row]
        /// itself must be non-null. The non-short-circuit &amp; evaluates every comparison.
        /// </summary>
        private bool IfEmptyStaff(int row)
        {
            if (sd.Company.Staff[row].AHVAVSSalaries == null &
                sd.Company.Staff[row].BVGLPPSalaries == null &
                sd.Company.Staff[row].FAKCAFSalaries == null &
                sd.Company.Staff[row].KTGAMCSalaries == null &
                sd.Company.Staff[row].StatisticSalaries == null &
                sd.Company.Staff[row].TaxAtSourceSalaries == null &
                sd.Company.Staff[row].TaxSalaries == null &
                sd.Company.Staff[row].UVGLAASalaries == null &
                sd.Company.Staff[row].UVGZLAACSalaries == null)
            {

                return true;
            }
            
                
               
                return false;
        }


        /// <summary>
        /// For each BVG institution, checks whether any staff BVG salary item refers to it. If none
        /// does, it nulls the first addressee entry with that institutionIDRef and the institution
        /// entry itself. Arrays keep their length, with null slots.
        /// </summary>
        private void RemoveEmptyJobsInstitutions(DeclareSalaryRequest SalReq)
        {
            
            PersonType[] pt = null;
            ControlsMultiType[] cmt = null;
            

            if (SalReq == null)
                return;
            
            if (SalReq.SalaryDeclaration == null)
                return;
            
            if (SalReq.Job == null)
                return;
           
            if (SalReq.SalaryDeclaration.Company != null && SalReq.Job.Addressees.BVGLPP != null)
            {

                pt = SalReq.SalaryDeclaration.Company.Staff;
                cmt = SalReq.Job.Addressees.BVGLPP;

                for (int I = 0; SalReq.SalaryDeclaration.Company.Institutions.BVGLPP != null &&
                                    I < SalReq.SalaryDeclaration.Company.Institutions.BVGLPP.Length; I++)
                {

                    bool found = false;
                    for (int j = 0; j < pt.Length; j++)
                    {
                        if (pt[j] != null && pt[j].BVGLPPSalaries != null && pt[j].BVGLPPSalaries.Items.Length > 0)
                        {
                            for (int k = 0; k < pt[j].BVGLPPSalaries.Items.Length; k++)
                            {
                                // Every item in BVGLPPSalaries is cast to BVGLPPSalaryType, so the
                                // list must hold only that type.
                                BVGLPPSalaryType bvg = (BVGLPPSalaryType)(pt[j].BVGLPPSalaries.Items[k]);

                                if (bvg.institutionIDRef ==
                                    SalReq.SalaryDeclaration.Company.Institutions.BVGLPP[I].institutionID)
                                {
                                    found = true;
                                    break;
                                }
                            }
                        }
                    }

                    if (found == false)
                    {


                        for (int j = 0; j < cmt.Length; j++)
                        {
                            if (cmt[j].institutionIDRef ==
                                   SalReq.SalaryDeclaration.Company.Institutions.BVGLPP[I].institutionID)
                            {
                                cmt[j] = null;
                                break;
                            }
                        }
                        SalReq.SalaryDeclaration.Company.Institutions.BVGLPP[I] = null;
                    }

                }
            }
        }

        /// <summary>
        /// Nulls the Staff entries that have no salary section at all. It walks indexes up to the
        /// person table's row count.
        /// </summary>
        private void RemoveEmptyStaff()
        {

            for (int row = 0; row < DB.frm_Person.m_dt.Rows.Count; row++)
            {
                if (sd.Company.Staff[row] != null)
                {
                    if (IfEmptyStaff(row))
                    {
                        sd.Company.Staff[row] = null;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the institution list for each enabled domain. AHV and BVG are also included when
        /// only their entry/exit variant is enabled. Tax and statistic get no institution entry
        /// here.
        /// </summary>
        private void DoInitInstitutions()
        {

            sd.Company.Institutions = new CustomerIdentificationType();

            if (DB.m_DoAHV || DB.m_DoAHV_EMA)
            {
                sd.Company.Institutions.AHVAVS = AHV.DoAHVInstitutions();
            }

            if (DB.m_DoBVG || DB.m_DoBVG_EMA)
            {
                sd.Company.Institutions.BVGLPP = BVG.DoBVGInstitutions();
            }

            if (DB.m_DoFAK)
            {
                sd.Company.Institutions.FAKCAF = FAK.DoFAKInstitutions();
            }

            if (DB.m_DoUVG)
            {
                sd.Company.Institutions.UVGLAA = UVG.DoUVGInstitutions();
            }

            if (DB.m_DoUVGZ)
            {
                sd.Company.Institutions.UVGZLAAC = UVGZ.DoUVGZInstitutions();
            }

            if (DB.m_DoKTG)
            {
                sd.Company.Institutions.KTGAMC = KTG.DoKTGInstitutions();
            }

            if (DB.m_DoQST)
            {
                sd.Company.Institutions.TaxAtSource = QST.DoQSTInstitutions(); 
            }

        }

        /// <summary>
        /// Fills the company description, builds the workplaces and all staff, and then, unless the
        /// run was stopped, computes totals and salary tag counters for each enabled domain.
        /// </summary>
        private void DoCompany()
        {
            sd.Company = new CompanyType();
            sd.Company.CompanyDescription =
                        new CompanyDescriptionType();
            sd.Company.CompanyDescription.Name = new CompanyNameType();
            // The company address string is tab-separated: the first field is the name and the
            // second is the street. At least two fields are needed here.
            string[] adrrow = DB.getFirmaAdresse().Split(new char[] { '\t' });
            sd.Company.CompanyDescription.Name.HRRCName = adrrow[0].Trim(); ;

            sd.Company.CompanyDescription.Address = new AddressType();
            sd.Company.CompanyDescription.Address.Street = adrrow[1].Trim();

            DataRow[] foundRows;
            // Only the first company row is used, for the k_ort postal code key.
            foundRows = DB.frm_Firma.m_dt.Select();
            CTStruct.PLZORTRECSTRU po = new CTStruct.PLZORTRECSTRU();
            string plzort = "";
            DB.getPLZ(Convert.ToInt32(
                foundRows[0]["k_ort"].ToString()), ref plzort, ref po);

            sd.Company.CompanyDescription.Address.ZIPCode = po.plz;
            sd.Company.CompanyDescription.Address.City = plzort;
            sd.Company.CompanyDescription.Address.Country = DB.GetLandName(po.land);

            sd.Company.CompanyDescription.UIDEHRA = DB.getFirmaTexte("10081");
            sd.Company.CompanyDescription.UIDBFS = DB.getFirmaTexte("10080");

           

            
            DB.WP.DoWorkplace(sd, DB);


            // When DoStaff returns false (user stop), no totals, counters or statistic data are
            // added.
            if(DoStaff() == false)
            {

            }else{

             sd.Company.SalaryTotals = new SalaryTotalsType();
             sd.Company.SalaryCounters = new SalaryCountersType();


             if(DB.m_DoQST){
                 // Where a helper has a Do*Totals method, it is called before its tag count is
                 // read. The BVG, tax and statistic counts are read directly.
                 QST.DoTaxAtSourceTotals();
                 sd.Company.SalaryCounters.NumberOfTaxAtSourceSalaryTags = QST.Total_QSTSalaryTags;
                 sd.Company.SalaryCounters.NumberOfTaxAtSourceSalaryTagsSpecified = true;
             }

            if (DB.m_DoAHV || DB.m_DoAHV_EMA) {

                AHV.DoAHVASVTotals();
                
                    sd.Company.SalaryCounters.NumberOfAHVAVSSalaryTags = AHV.Total_AHVSalaryTags;
                    sd.Company.SalaryCounters.NumberOfAHVAVSSalaryTagsSpecified = true;
            }

            if (DB.m_DoBVG || DB.m_DoBVG_EMA) {
                    sd.Company.SalaryCounters.NumberOfBVGLPPSalaryTags = BVG.m_Total_BVGSalaryTags;
                    sd.Company.SalaryCounters.NumberOfBVGLPPSalaryTagsSpecified = true;

            }

            if (DB.m_DoTax)
            {
                sd.Company.SalaryCounters.NumberOfTaxAnnuityTags = Tax.Total_TaxAnnuityTags;
                sd.Company.SalaryCounters.NumberOfTaxAnnuityTagsSpecified = true;

                sd.Company.SalaryCounters.NumberOfTaxSalaryTags = Tax.Total_TaxSalaryTags;
                sd.Company.SalaryCounters.NumberOfTaxSalaryTagsSpecified = true;


            }
            if (DB.m_DoFAK)
            {
                FAK.DoFAKTotals();
                sd.Company.SalaryCounters.NumberOfFAKCAFSalaryTags = FAK.Total_FAKSalaryTags;
                sd.Company.SalaryCounters.NumberOfFAKCAFSalaryTagsSpecified = true;
            }

            if (DB.m_DoKTG)
            {
                KTG.DoKTGTotals();
                sd.Company.SalaryCounters.NumberOfKTGAMCSalaryTags = KTG.m_Total_KTGSalaryTags;
                sd.Company.SalaryCounters.NumberOfKTGAMCSalaryTagsSpecified = true;

            }

            if (DB.m_DoUVG)
            {
                UVG.DoUVGTotals();
                sd.Company.SalaryCounters.NumberOfUVGLAASalaryTags = UVG.m_Total_UVGSalaryTags;
                sd.Company.SalaryCounters.NumberOfUVGLAASalaryTagsSpecified = true;
            }

             if (DB.m_DoUVGZ)
             {
                 UVGZ.DoUVGZTotals();
                 sd.Company.SalaryCounters.NumberOfUVGZLAACSalaryTags = UVGZ.m_Total_UVGZSalaryTags;
                 sd.Company.SalaryCounters.NumberOfUVGZLAACSalaryTagsSpecified = true;

             }

             if (DB.m_DoStatistik)
             {
                 sd.Company.SalaryCounters.NumberOfStatisticSalaryTags = Statistic.Total_StatisticSalaryTags;
                 sd.Company.SalaryCounters.NumberOfStatisticSalaryTagsSpecified = true;

                 sd.Company.Statistic = new StatisticType();
                 // Starts from AbsentWithoutJustification. Firm text "0" to "3" overrides it, and
                 // any other text keeps that default.
                 sd.Company.Statistic.PayAgreement = PayAgreementType.AbsentWithoutJustification;

                  string tmp = DB.getFirmaTexte("10084"); // GAV

                    switch (tmp)

                    {

                        case "0": sd.Company.Statistic.PayAgreement = PayAgreementType.GQ; break;

                        case "1": sd.Company.Statistic.PayAgreement = PayAgreementType.NQ; break;

                        case "2": sd.Company.Statistic.PayAgreement = PayAgreementType.WNQ; break;

                        case "3": sd.Company.Statistic.PayAgreement = PayAgreementType.AbsentWithoutJustification; break;

                        

                    }
             }   
            }

        }

        /// <summary>
        /// Builds the whole request in a fixed order. Helpers are initialised with sd before
        /// DoCompany fills the staff, empty staff are removed before the institutions and job are
        /// derived, and the context is built before the optional contract request takes it over.
        /// </summary>
        private void DoSalaryDeclaration(bool DatenVorabgleich)
        {

            // Each run starts from a new request and declaration, so nothing from an earlier run
            // remains in DB._SalaryRequest.
            DB._SalaryRequest = new DeclareSalaryRequest();
            DB._SalaryRequest.SalaryDeclaration
                = new SalaryDeclarationType();
            

            if(DatenVorabgleich)
                DB._ContractRequest = new SynchronizeContractRequest();
            
            
            sd = DB._SalaryRequest.SalaryDeclaration;

            sd.schemaVersion = Convert.ToDecimal("0.0");

            if (DB.m_DoQST) QST.Init(DB, sd);
            if (DB.m_DoAHV || DB.m_DoAHV_EMA) AHV.Init(DB, sd);
            if (DB.m_DoBVG || DB.m_DoBVG_EMA) BVG.Init(DB, sd);
            if (DB.m_DoFAK) FAK.Init(DB, sd);
            if (DB.m_DoUVG) UVG.Init(DB, sd);
            if (DB.m_DoUVGZ) UVGZ.Init(DB, sd);
            if (DB.m_DoKTG) KTG.Init(DB, sd);
            if (DB.m_DoTax) Tax.Init(DB, sd);
            if (DB.m_DoStatistik) Statistic.Init(DB, sd);


            // Entry Point zu Firmadaten und Saleries
            DoCompany();

            RemoveEmptyStaff();

            // Job and Instituions

            DoInitRequestContext();

            DoInitInstitutions();

            DoInitJob();

            // Substitution
            DoInitSubstitution();

            // General Description

            DoInitGeneralSalaryDeclarationDescription();


            if (DatenVorabgleich)
            {
                // The contract request receives the same context, job, substitution and
                // declaration that were just built for the salary request.
                DB._ContractRequest.RequestContext = DB._SalaryRequest.RequestContext;
                DB._ContractRequest.Job = DB._SalaryRequest.Job;
                DB._ContractRequest.Substitution = DB._SalaryRequest.Substitution;
                DB._ContractRequest.SalaryDeclaration = DB._SalaryRequest.SalaryDeclaration;

            }

        }


        /// <summary>
        /// Builds the request context. It holds the company name from the tab-separated firm
        /// address, the dialog's monitoring ID, a random request ID, the UI language, the
        /// transmission time, an optional test marker and the user agent description.
        /// </summary>
        private void DoInitRequestContext()
        {
            DB._SalaryRequest.RequestContext = new RequestContextType();

            DB._SalaryRequest.RequestContext.CompanyName = new CompanyNameType();

            string[] adrrow = DB.getFirmaAdresse().Split(new char[] { '\t' });

            DB._SalaryRequest.RequestContext.CompanyName.HRRCName = adrrow[0].Trim();
            // The first complementary line repeats the name. The second gets the second address
            // field only when there is one, otherwise it stays null.
            DB._SalaryRequest.RequestContext.CompanyName.ComplementaryLine = new string[2];
            DB._SalaryRequest.RequestContext.CompanyName.ComplementaryLine[0] = adrrow[0].Trim();
            if(adrrow.Length > 1)
               DB._SalaryRequest.RequestContext.CompanyName.ComplementaryLine[1] = adrrow[1].Trim();
            
            DB._SalaryRequest.RequestContext.MonitoringID = DLG.GetMonitoringID();
            DB._SalaryRequest.RequestContext.RequestID = ElmUtils.GetRandomRequestID();
            


            // Program.m_Language "F", "I" or "E" selects fr, it or en. Any other value gives de.
            if (Program.m_Language == "F") DB._SalaryRequest.RequestContext.LanguageCode = LanguageCodeType.fr;
            else
                if (Program.m_Language == "I") DB._SalaryRequest.RequestContext.LanguageCode = LanguageCodeType.it;
                else
                    if (Program.m_Language == "E") DB._SalaryRequest.RequestContext.LanguageCode = LanguageCodeType.en;
                    else DB._SalaryRequest.RequestContext.LanguageCode = LanguageCodeType.de;

            DB._SalaryRequest.RequestContext.TransmissionDate = DateTime.Now;


            // TestCase is a presence marker and is only added when the dialog marks the run as a
            // test.
            if (DLG.GetIsTestCase())
                DB._SalaryRequest.RequestContext.TestCase = new EmptyType();

            DB._SalaryRequest.RequestContext.UserAgent = new UserAgentType();
            DB._SalaryRequest.RequestContext.UserAgent.Producer = "FensaNix AG";
            DB._SalaryRequest.RequestContext.UserAgent.Name = "Privolia-Lohn";
            DB._SalaryRequest.RequestContext.UserAgent.Version = "V2015.0";
            DB._SalaryRequest.RequestContext.UserAgent.Certificate = "None";
            DB._SalaryRequest.RequestContext.UserAgent.ELMSalaryStandardVersion = Convert.ToDecimal("4.0");

        }

        /// <summary>
        /// Builds the job addressees for each enabled domain, plus the end-user notification
        /// contact taken from firm texts.
        /// </summary>
        private void DoInitJob()
        {
            DB._SalaryRequest.Job = new JobType();
            DB._SalaryRequest.Job.Addressees = new AddresseeType();




            if (DB.m_DoAHV || DB.m_DoAHV_EMA)
            {
                DB._SalaryRequest.Job.Addressees.AHVAVS = AHV.DoAHVJobs();
               
            }

            if (DB.m_DoUVG)
            {
                DB._SalaryRequest.Job.Addressees.UVGLAA = UVG.DoUVGJobs();
            }

            if (DB.m_DoUVGZ)
            {
                DB._SalaryRequest.Job.Addressees.UVGZLAAC = UVGZ.DoUVGZJobs();
            }

            if (DB.m_DoKTG)
            {
                DB._SalaryRequest.Job.Addressees.KTGAMC = KTG.DoKTGJobs();
            }

            if (DB.m_DoBVG || DB.m_DoBVG_EMA)
            {
                DB._SalaryRequest.Job.Addressees.BVGLPP = BVG.DoBVGJobs();
                
            }

            if (DB.m_DoFAK){
                DB._SalaryRequest.Job.Addressees.FAKCAF = FAK.DoFAKJobs();
            }

            if (DB.m_DoQST)
            {

                // One slot per selected canton. For example {"ZH","BE"} gives references
                // "#KantonZH" and "#KantonBE", and null or empty entries leave their slot null.
                DB._SalaryRequest.Job.Addressees.TaxAtSource = new ControlsMultiType[DB.m_SelQstKanton.Length];
                for(int i = 0; i < DB.m_SelQstKanton.Length; i++)
                {
                    if(!string.IsNullOrEmpty(DB.m_SelQstKanton[i]))
                    {
                        DB._SalaryRequest.Job.Addressees.TaxAtSource[i] = new ControlsMultiType();

                        DB._SalaryRequest.Job.Addressees.
                        TaxAtSource[i].institutionIDRef = "#Kanton" + DB.m_SelQstKanton[i];

                        DB._SalaryRequest.Job.Addressees.
                           TaxAtSource[i].ProcessByDistributor = true;
                    }
                }
                
            }


            if (DB.m_DoStatistik)
            {
                DB._SalaryRequest.Job.Addressees.Statistic
                    = new ControlsType();
                DB._SalaryRequest.Job.Addressees.Statistic.ProcessByDistributor = true;
            }

            if(DB.m_DoTax)
            {
                DB._SalaryRequest.Job.Addressees.Tax
                    = new ControlsType();
                DB._SalaryRequest.Job.Addressees.Tax.ProcessByDistributor = true;
            }


            DB._SalaryRequest.Job.EndUserNotification
                        = new UserNotificationType();

            DB._SalaryRequest.Job.EndUserNotification.EmailAddress = DB.getFirmaTexte("10083");
            // The contact name joins firm texts 5001 and 5000 with a space, the same way the
            // contact person is built in DoInitGeneralSalaryDeclarationDescription.
            DB._SalaryRequest.Job.EndUserNotification.Name =
                DB.getFirmaTexte("5001") + " " + DB.getFirmaTexte("5000");
            DB._SalaryRequest.Job.EndUserNotification.PhoneNumber = DB.getFirmaTexte("10082");


        }

        /// <summary>
        /// Adds a substitution only when a predecessor declaration ID is set on DB, so that this
        /// request replaces an accepted declaration.
        /// </summary>
        private void DoInitSubstitution()
        {
            if (!string.IsNullOrEmpty(DB.m_ErsatzmeldungID))
            {
                DB._SalaryRequest.Substitution
                    = new SubstitutionType();
                DB._SalaryRequest.Substitution.PredecessorDeclarationIDWithAcceptedState = DB.m_ErsatzmeldungID;
            }
        }

        /// <summary>
        /// Fills the general description: creation time, DB.m_ActualJear as the accounting period,
        /// the contact person, and two information comments. Code "1" carries the dialog's
        /// description text and code "2" the note of the current tab.
        /// </summary>
        private void DoInitGeneralSalaryDeclarationDescription()
        {
            sd.GeneralSalaryDeclarationDescription = new GeneralSalaryDeclarationDescriptionType();
            sd.GeneralSalaryDeclarationDescription.CreationDate = DateTime.Now;
            sd.GeneralSalaryDeclarationDescription.AccountingPeriod = DB.m_ActualJear.ToString();
            sd.GeneralSalaryDeclarationDescription.ContactPerson = new ContactPersonType();

            sd.GeneralSalaryDeclarationDescription.ContactPerson.Name 
                = DB.getFirmaTexte("5001") + " " + DB.getFirmaTexte("5000");
            sd.GeneralSalaryDeclarationDescription.ContactPerson.EmailAddress =
                DB.getFirmaTexte("10083");
            sd.GeneralSalaryDeclarationDescription.ContactPerson.PhoneNumber =
                DB.getFirmaTexte("10082");

            sd.GeneralSalaryDeclarationDescription.Comment
                   = new NotificationType[2];

            sd.GeneralSalaryDeclarationDescription.Comment[0]
                = new NotificationType();
            sd.GeneralSalaryDeclarationDescription.Comment[0].QualityLevel
                = QualityLevelType.Information;
            sd.GeneralSalaryDeclarationDescription.Comment[0].DescriptionCode = "1";
            sd.GeneralSalaryDeclarationDescription.Comment[0].Description
                = DB.DLG.GetTextBoxBezeichnung();

             sd.GeneralSalaryDeclarationDescription.Comment[1]
                = new NotificationType();
            sd.GeneralSalaryDeclarationDescription.Comment[1].QualityLevel
                = QualityLevelType.Information;
            sd.GeneralSalaryDeclarationDescription.Comment[1].DescriptionCode = "2"; // Kommentar
             sd.GeneralSalaryDeclarationDescription.Comment[1].Description
                = DB.DLG.GetTextBoxNoteOfActuelTab();

        }

        /// <summary>
        /// For each staff entry with tax-at-source salaries, sets that employee's QST status for
        /// DB.m_ActualMonth through the QST helper. It needs a completed run, because it reads
        /// sd.Company.Staff, and returns at once when DB was never assigned.
        /// </summary>
        public void SetAllStati()
        {

            if (DB == null)
                return;

            for (int row = 0; row < DB.frm_Person.m_dt.Rows.Count; row++)
            {
                if (sd.Company.Staff[row] != null && sd.Company.Staff[row].TaxAtSourceSalaries != null)
                {
                    // LQST für Monat setzen:
                    Console.WriteLine("Mitarbeiter:" + sd.Company.Staff[row].Particulars.EmployeeNumber.ToString() 
                        + "Monat:" +  DB.m_ActualMonth.ToString());
                    QST.SetQSTStatus(sd.Company.Staff[row].Particulars.EmployeeNumber.ToString(),
                                DB.m_ActualMonth, 'L', 'G');
                }
            }

        }

        /// <summary>
        /// Maps a two-letter canton code to its enum value for the 26 listed codes. Any other
        /// input, including null, shows an error box and returns ZH.
        /// </summary>
        public static CantonAddressType CastCantonAddressType(string KantonId)
        {
            switch (KantonId)
            {
                case "AG": return CantonAddressType.AG;
                case "AI": return CantonAddressType.AI;
                case "AR": return CantonAddressType.AR;
                case "BE": return CantonAddressType.BE;
                case "BL": return CantonAddressType.BL;
                case "BS": return CantonAddressType.BS;
                case "FR": return CantonAddressType.FR;
                case "GE": return CantonAddressType.GE;
                case "GL": return CantonAddressType.GL;
                case "GR": return CantonAddressType.GR;
                case "JU": return CantonAddressType.JU;
                case "LU": return CantonAddressType.LU;
                case "NE": return CantonAddressType.NE;
                case "NW": return CantonAddressType.NW;
                case "OW": return CantonAddressType.OW;
                case "SG": return CantonAddressType.SG;
                case "SH": return CantonAddressType.SH;
                case "SO": return CantonAddressType.SO;
                case "SZ": return CantonAddressType.SZ;
                case "TG": return CantonAddressType.TG;
                case "TI": return CantonAddressType.TI;
                case "UR": return CantonAddressType.UR;
                case "VD": return CantonAddressType.VD;
                case "VS": return CantonAddressType.VS;
                case "ZG": return CantonAddressType.ZG;
                case "ZH": return CantonAddressType.ZH;
            }


            MessageBox.Show("CantonAddressType ERROR", "Validation Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);

            return CantonAddressType.ZH;
        }

     
       
    }
}
