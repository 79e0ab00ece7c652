/*
 * Turns each person's KTG code periods of the current year into KTGAMC salary entries of the
 * salary declaration and gathers the category and master totals for the institution reference
 * "#KTG-AMC8". DoKTGSalaries reads a person's periods, clips them to the year, splits them through
 * AddPeriod into solution 1 and solution 2 periods, and calls DoKTGSalary for each one.
 * DoKTGSalary sums monthly wage amounts and feeds AddKTGTotals, which adds to fields shared by all
 * persons. DoKTGTotals must therefore run after DoKTGSalaries has run for every person.
 * DoKTGInstitutions and DoKTGJobs build the insurer identification and control entries for the
 * same institution reference.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Brirelio.Elm.Transmitter;

namespace WinLohnBrowser
{
    /// <summary>
    /// Builds the daily sickness allowance insurance (KTG) salaries per period, after the pattern of
    /// UVGZ_Salary, and the totals and insurer data for the single institution "#KTG-AMC8". Init must run before each declaration,
    /// because it resets the totals and category list.
    /// </summary>
    class KTG_Salary
    {
        /// <summary>
        /// Both stay null until Init, so any method that reads them throws a NullReferenceException
        /// if it is called first.
        /// </summary>
        private DBclass DB = null;
        private SalaryDeclarationType sd = null;

        /// <summary>
        /// Counts the DoKTGSalary calls since Init, one for each salary entry that is built.
        /// </summary>
        public uint m_Total_KTGSalaryTags;
        /// <summary>
        /// Sum of the contributory salaries of every entry. Codes with "0" at the second position
        /// add zero here, because DoKTGSalary clears their amounts.
        /// </summary>
        public decimal m_MasterTotal;
        public string LC_KTG_Brutto;
        public string LC_KTG1_Lohn;
        public string LC_KTG2_Lohn;
        public string LC_KTG_checkNachzahlung;

        /// <summary>
        /// Holds one entry per distinct code, in the order the codes first appear, across all
        /// persons.
        /// </summary>
        public List<GenericCategoryTotalType> m_KTGCategoryList = new List<GenericCategoryTotalType>();

        public void Init(DBclass DBIn, SalaryDeclarationType sdIn)
        {
            this.DB = DBIn;
            this.sd = sdIn;
            this.m_Total_KTGSalaryTags = 0;
            this.m_MasterTotal = Convert.ToDecimal("0.00");
            this.m_KTGCategoryList.Clear();
            // The wage-type lists come from parameters 11401..11404 and default to empty text when
            // a parameter is unset.
            this.LC_KTG_Brutto = DB.PR.getValue("11401", "");
            this.LC_KTG1_Lohn = DB.PR.getValue("11402", "");
            this.LC_KTG2_Lohn = DB.PR.getValue("11403", "");
            this.LC_KTG_checkNachzahlung = DB.PR.getValue("11404", "");
        }


        /// <summary>
        /// The row indexes frm_Person.m_dt. A c_anrede of "2" goes to MaleTotal, and any other
        /// value, including an empty one, goes to FemaleTotal.
        /// </summary>
        public void KTGCategoryTotals(int row, KTGAMCSalaryType KTG, GenericCategoryTotalType tot)
        {
            if (DB.frm_Person.m_dt.Rows[row]["c_anrede"].ToString() == "2")
            {
                tot.MaleTotal += KTG.KTGAMCContributorySalary;
            }
            else
            {
                tot.FemaleTotal += KTG.KTGAMCContributorySalary;
            }
        }

        public void AddKTGTotals(int row, KTGAMCSalaryType KTG)
        {
            m_MasterTotal += KTG.KTGAMCContributorySalary;

            // Codes with "0" at the second position count toward the master total but get no
            // category entry.
            if (KTG.KTGAMCCode.Substring(1, 1) == "0") return;
            // Linear search, so a code that was already seen reuses its category instead of adding
            // a duplicate.
            foreach (GenericCategoryTotalType aCategory in m_KTGCategoryList)
            {
                if (aCategory.CategoryCode == KTG.KTGAMCCode)
                {
                    KTGCategoryTotals(row, KTG, aCategory);
                    return;
                }
            }
            GenericCategoryTotalType newCategory = new GenericCategoryTotalType();
            newCategory.CategoryCode = KTG.KTGAMCCode;
            m_KTGCategoryList.Add(newCategory);
            KTGCategoryTotals(row, KTG, newCategory);
        }

        /// <summary>
        /// Builds the category code from person group and id. "3" with id 1 gives "31". Callers
        /// read the id back at index 1, so this only works for a one-character group. An empty
        /// group shows message 10701 and falls back to "1".
        /// </summary>
        public string KTGCode(string persgrp, int id)
        {
            if (persgrp == "")
            {
                DB.DoMessage(10701);
                persgrp = "1";
            }
            string code = "";
            // The alignment of 1 only sets a minimum width. The ids 0, 1 and 2 used by AddPeriod
            // each give exactly one digit.
            code = String.Format("{0:S}{1,1}", persgrp, id);
            return code;
        }

        public KTGAMCSalaryType DoKTGSalary(int row, KTGPeriodType period, Boolean last, Boolean nachzahlung)
        {
            m_Total_KTGSalaryTags++;
            KTGAMCSalaryType aKTGAMCSalaryType = new KTGAMCSalaryType();
            aKTGAMCSalaryType.institutionIDRef = "#KTG-AMC8";
            aKTGAMCSalaryType.AccountingTime = new TimePeriodType();
            aKTGAMCSalaryType.AccountingTime.from = period.von;
            aKTGAMCSalaryType.AccountingTime.until = period.bis;
            aKTGAMCSalaryType.KTGAMCCode = period.Code;

            DBclass.Verbuchung vJahr = new DBclass.Verbuchung();
            int von, bis;
            // Only the months of the dates are used, so the sums cover whole months. For example,
            // a period from 15 March to 30 June sums months 3 to 6, or 3 to 12 when last is set.
            von = period.von.Month;
            bis = period.bis.Month;
            if (last) bis = 12;
            if (nachzahlung) von = 1;

            DB.JahrGet(row, this.LC_KTG_Brutto, ref vJahr);
            // The reference salary always comes from the gross wage types and is rounded to two
            // decimals through its text form.
            aKTGAMCSalaryType.ReferenceAHVAVSSalary = Convert.ToDecimal((DB.JahrSumme(ref vJahr, von, bis)).ToString("0.00"));

            // The second character of the code is the id KTGCode appended, so it chooses which
            // wage types fill vJahr for the contributory salary.
            switch (aKTGAMCSalaryType.KTGAMCCode.Substring(1, 1))
            {
                case "0":
                    // Clearing all twelve months makes the contributory salary of an uninsured
                    // period zero.
                    DB.JahrClear(ref vJahr, 1, 12);
                    break;
                case "1":
                    DB.JahrGet(row, this.LC_KTG1_Lohn, ref vJahr);
                    break;
                case "2":
                    DB.JahrGet(row, this.LC_KTG2_Lohn, ref vJahr);
                    break;
            }
            // Any other second character leaves the gross amounts in vJahr, so the contributory
            // salary then equals the reference salary.
            aKTGAMCSalaryType.KTGAMCContributorySalary = Convert.ToDecimal((DB.JahrSumme(ref vJahr, von, bis)).ToString("0.00"));

            AddKTGTotals(row, aKTGAMCSalaryType);

            return aKTGAMCSalaryType;
        }

        public struct KTGPeriodType
        {
            public DateTime von;
            public DateTime bis;
            public string Code;
        }

        public void AddPeriod(DataRow result, List<KTGPeriodType> KTGPeriodList)
        {
            // A wert of 0 gives an uninsured period. The values 1, 3, 4 and 6 give a solution 1
            // period. Any other value adds nothing in this switch.
            switch (Convert.ToInt32(result["wert"].ToString()))
            {
                case 0:
                case 1:
                case 3:
                case 4:
                case 6:
                    KTGPeriodType aPeriode = new KTGPeriodType();
                    aPeriode.von = DB.getDatefromInt(result["von"].ToString());
                    aPeriode.bis = DB.getDatefromInt(result["bis"].ToString());
                    if (Convert.ToInt32(result["wert"].ToString()) == 0)
                        aPeriode.Code = KTGCode(result["persgruppe"].ToString(), 0); // 0 = nicht versichert
                    else
                        aPeriode.Code = KTGCode(result["persgruppe"].ToString(), 1); // 1 = Lösung 1
                    KTGPeriodList.Add(aPeriode);
                    break;
            }
            // The values 2, 3, 5 and 6 give a solution 2 period. So 3 and 6 give two periods with
            // the same dates: with group "1", the codes are "11" and "12".
            switch (Convert.ToInt32(result["wert"].ToString()))
            {
                case 2:
                case 3:
                case 5:
                case 6:
                    KTGPeriodType bPeriode = new KTGPeriodType();
                    bPeriode.von = DB.getDatefromInt(result["von"].ToString());
                    bPeriode.bis = DB.getDatefromInt(result["bis"].ToString());
                    bPeriode.Code = KTGCode(result["persgruppe"].ToString(), 2); // 2 = Lösung 2
                    KTGPeriodList.Add(bPeriode);
                    break;
            }
        }

        // Alle Versicherungspfichtige Zeiten soweit Sie in das bestehende Jahr fallen werden angenommen
        // Dazu wird von der standard SV Zeit abgewichen.
        public void DoKTGSalaries(int row)
        {
            List<KTGPeriodType> KTGPeriodList = new List<KTGPeriodType>();

            DataRow[] results = null;
            // Dates in the rows are integers of the form yyyymmdd, which are compared against
            // bounds built from m_ActualJear.
            int anzPeriod = DB.getAllLohncodePeriode(ref results, DB.frm_Person.m_dt.Rows[row]["key"].ToString(), 4); // Code_Typ=4 für KTG Code

            foreach (DataRow result in results)
            {
                // Verbouche Einträge offen lassen haben immer 0 als bis wert
                if (Convert.ToInt32(result["bis"].ToString()) == 0) result["bis"] = DB.m_ActualJear * 10000 + 1231;
                // Periods ending before 1 January or starting after 31 December of the actual year
                // are skipped.
                if (Convert.ToInt32(result["bis"].ToString()) < DB.m_ActualJear * 10000 + 0101) continue;
                if (Convert.ToInt32(result["von"].ToString()) > DB.m_ActualJear * 10000 + 1231) continue;

                // Only the start is clipped to 1 January. The end keeps its stored value.
                if (Convert.ToInt32(result["von"].ToString()) < DB.m_ActualJear * 10000 + 0101)
                    result["von"] = DB.m_ActualJear * 10000 + 0101;

                AddPeriod(result, KTGPeriodList);
            }

            Boolean checkNachzahlung = false;
            
            // With no period in the year, a booking on the check wage types is taken as a back
            // payment and the last period row is used instead.
            if (KTGPeriodList.Count == 0 )
            {
                // Prüfe ob Nachzahlung vorliegt
                DBclass.Verbuchung vJahr = new DBclass.Verbuchung();
                if (DB.JahrGet(row, this.LC_KTG_checkNachzahlung, ref vJahr))
                {
                    anzPeriod = DB.getAllLohncodePeriode(ref results, DB.frm_Person.m_dt.Rows[row]["key"].ToString(), 4); // Code_Typ=4 für KTG Code
                    if (anzPeriod > 0)
                    {
                        // The start is clipped to 1 January of the previous year. For an actual
                        // year of 2024, this gives 20230101.
                        if (Convert.ToInt32(results[anzPeriod - 1]["von"].ToString()) < (DB.m_ActualJear-1) * 10000 + 0101)
                            results[anzPeriod - 1]["von"] = (DB.m_ActualJear-1) * 10000 + 0101;
                        AddPeriod(results[anzPeriod - 1], KTGPeriodList);
                        // The flag makes DoKTGSalary sum every period from January.
                        checkNachzahlung = true;
                    }
                }
            }

            if (KTGPeriodList.Count > 0)
            {
                anzPeriod = 0;
                // The counter is reused as the array index. Periods with the dates of the final
                // period get last = true.
                sd.Company.Staff[row].KTGAMCSalaries = new KTGAMCSalaryType[KTGPeriodList.Count];
                foreach (KTGPeriodType aPeriod in KTGPeriodList)
                {
                    // Because solution 1 and solution 2 periods from one row share their dates,
                    // both get last = true when that row comes last.
                    sd.Company.Staff[row].KTGAMCSalaries[anzPeriod] = DoKTGSalary(row, aPeriod, (aPeriod.von == KTGPeriodList[KTGPeriodList.Count - 1].von && aPeriod.bis == KTGPeriodList[KTGPeriodList.Count - 1].bis), checkNachzahlung);
                    anzPeriod++;
                }
            }
        }

        public void DoKTGTotals()
        {
            // There is always exactly one totals element. Its categories are the objects collected
            // in m_KTGCategoryList, in first-seen order.
            sd.Company.SalaryTotals.KTGAMCTotals = new KTGAMCTotalsType[1];
            sd.Company.SalaryTotals.KTGAMCTotals[0] = new KTGAMCTotalsType();
            sd.Company.SalaryTotals.KTGAMCTotals[0].KTGAMCCategoryTotals = new GenericCategoryTotalType[m_KTGCategoryList.Count];
            for (int i = 0; i < m_KTGCategoryList.Count; i++)
            {
                sd.Company.SalaryTotals.KTGAMCTotals[0].KTGAMCCategoryTotals[i] = m_KTGCategoryList[i];
            }
            sd.Company.SalaryTotals.KTGAMCTotals[0].institutionIDRef = "#KTG-AMC8";
            sd.Company.SalaryTotals.KTGAMCTotals[0].KTGAMCMasterTotal = m_MasterTotal;
        }

        /// <summary>
        /// Uses the first contract row with versicherung '1'. If the insurer behind it is missing,
        /// it shows message 10702 and leaves the customer fields unset. Only the institution id is
        /// then filled.
        /// </summary>
        public GenericCustomerIdentificationMultiType[] DoKTGInstitutions()
        {
            GenericCustomerIdentificationMultiType[] aGenericCustomerIdentificationMultiType = new GenericCustomerIdentificationMultiType[1];
            aGenericCustomerIdentificationMultiType[0] = new GenericCustomerIdentificationMultiType();
            aGenericCustomerIdentificationMultiType[0].institutionID = "#KTG-AMC8";
            // If no contract row has versicherung '1', no message is shown and only the
            // institution id is filled.
            DataRow[] results = DB.frm_Vl2vr2.m_dt.Select("versicherung ='1'");
            if (results != null && results.Length > 0)
            {
                aGenericCustomerIdentificationMultiType[0].ContractIdentity = results[0]["police"].ToString();
                string where = "key ='" + results[0]["versicherer"].ToString() + "'";
                DataRow[] results2 = DB.frm_Versicherer.m_dt.Select(where);
                if (results2 != null && results2.Length > 0)
                {
                    aGenericCustomerIdentificationMultiType[0].CustomerIdentity = results2[0]["kundenNr"].ToString();
                    aGenericCustomerIdentificationMultiType[0].InsuranceCompanyName = results2[0]["name"].ToString();
                    aGenericCustomerIdentificationMultiType[0].InsuranceID = results2[0]["nummer"].ToString();
                }
                else
                {
                    DB.DoMessage(10702);
                }
            }

            return aGenericCustomerIdentificationMultiType;
        }

        public ControlsMultiType[] DoKTGJobs()
        {
            ControlsMultiType[] aControlsMultiType = new ControlsMultiType[1];
            aControlsMultiType[0] = new ControlsMultiType();
            aControlsMultiType[0].institutionIDRef = "#KTG-AMC8";
            // The single control entry marks the declaration for processing by the distributor for
            // this institution reference.
            aControlsMultiType[0].ProcessByDistributor = true;
            return aControlsMultiType;
        }
    }
}
