/*
 * Builds the UVGZ/LAAC part of the declaration: for each person, salary elements for each
 * insurance period in the current year; running totals per category and overall; and the
 * company-level totals, institution and job entries. DoUVGZSalaries turns the person's insurance
 * code periods into UVGZPeriodType entries via AddPeriod, and DoUVGZSalary sums the base and
 * contributory wage codes over each period's months. Every salary passes through AddUVGZTotals,
 * which fills m_MasterTotal and m_UVGZCategoryList, so Init must run before the first person and
 * DoUVGZTotals after the last. All elements refer to the same institution id "#UVGZ-LAAC7".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Brirelio.Elm.Transmitter;

namespace WinLohnBrowser
{
    class UVGZ_Salary
    {
        private DBclass DB = null;
        private SalaryDeclarationType sd = null;

        /// <summary>
        /// Number of salary elements created by DoUVGZSalary for all people since Init.
        /// </summary>
        public uint m_Total_UVGZSalaryTags;
        public decimal m_MasterTotal;
        /// <summary>
        /// Wage-code lists read from the settings in Init: the base salary uses the first, code
        /// digits 1 and 2 use the next two, and the last is checked for a back payment.
        /// </summary>
        public string LC_UVGZ_Brutto;
        public string LC_UVGZ1_Lohn;
        public string LC_UVGZ2_Lohn;
        public string LC_UVG_checkNachzahlung;

        /// <summary>
        /// One entry per distinct category code, in order of first appearance; DoUVGZTotals hands
        /// these same objects to the declaration.
        /// </summary>
        public List<GenericCategoryTotalType> m_UVGZCategoryList = new List<GenericCategoryTotalType>();

        public void Init(DBclass DBIn, SalaryDeclarationType sdIn)
        {
            this.DB = DBIn;
            this.sd = sdIn;
            this.m_Total_UVGZSalaryTags = 0;
            this.m_MasterTotal = Convert.ToDecimal("0.00");
            this.m_UVGZCategoryList.Clear();
            this.LC_UVGZ_Brutto = DB.PR.getValue("11301", "");
            this.LC_UVGZ1_Lohn = DB.PR.getValue("11302", "");
            this.LC_UVGZ2_Lohn = DB.PR.getValue("11303", "");
            this.LC_UVG_checkNachzahlung = DB.PR.getValue("11304", "");
        }


        /// <summary>
        /// A c_anrede value of "2" counts as male; any other value, including empty, counts as
        /// female.
        /// </summary>
        public void UVGCategoryTotals(int row, UVGZLAACSalaryType UVGZ, GenericCategoryTotalType tot)
        {
            if (DB.frm_Person.m_dt.Rows[row]["c_anrede"].ToString() == "2")
            {
                tot.MaleTotal += UVGZ.UVGZLAACContributorySalary;
            }
            else
            {
                tot.FemaleTotal += UVGZ.UVGZLAACContributorySalary;
            }
        }

        /// <summary>
        /// Every contributory salary goes into the master total, but codes whose second character
        /// is '0' get no category entry. An unseen code gets a new category, so two salaries with
        /// code A1 end up in one category. The code needs at least two characters for Substring.
        /// </summary>
        public void AddUVGZTotals(int row, UVGZLAACSalaryType UVGZ)
        {
            m_MasterTotal += UVGZ.UVGZLAACContributorySalary;

            if (UVGZ.UVGZLAACCode.Substring(1, 1) == "0") return;
            foreach (GenericCategoryTotalType aCategory in m_UVGZCategoryList)
            {
                if (aCategory.CategoryCode == UVGZ.UVGZLAACCode)
                {
                    UVGCategoryTotals(row, UVGZ, aCategory);
                    return;
                }
            }
            GenericCategoryTotalType newCategory = new GenericCategoryTotalType();
            newCategory.CategoryCode = UVGZ.UVGZLAACCode;
            m_UVGZCategoryList.Add(newCategory);
            UVGCategoryTotals(row, UVGZ, newCategory);
        }

        /// <summary>
        /// Joins the person group and the digit: {0:S} has no effect on a string argument and {1,1}
        /// pads to width one, so "A" and 2 give "A2". An empty group shows message 10901 and falls
        /// back to "1".
        /// </summary>
        public string UVGZCode(string persgrp, int id)
        {
            if (persgrp == "")
            {
                DB.DoMessage(10901);
                persgrp = "1";
            }
            string code = "";
            code = String.Format("{0:S}{1,1}", persgrp, id);
            return code;
        }

        /// <summary>
        /// Sums the base wage codes over the period's months; last extends the range to December
        /// and nachzahlung starts it in January, so a March–June period with last set covers months
        /// 3 to 12. The contributory salary depends on the code's second character, which is the
        /// digit when the group is one character: 0 gives zero, 1 and 2 read their own list, and
        /// any other character reuses the base bookings.
        /// </summary>
        public UVGZLAACSalaryType DoUVGZSalary(int row, UVGZPeriodType period, Boolean last, Boolean nachzahlung)
        {
            m_Total_UVGZSalaryTags++;
            UVGZLAACSalaryType aUVGZLAACSalaryType = new UVGZLAACSalaryType();
            aUVGZLAACSalaryType.institutionIDRef = "#UVGZ-LAAC7";
            aUVGZLAACSalaryType.AccountingTime = new TimePeriodType();
            aUVGZLAACSalaryType.AccountingTime.from = period.von;
            aUVGZLAACSalaryType.AccountingTime.until = period.bis;
            aUVGZLAACSalaryType.UVGZLAACCode = period.Code;

            DBclass.Verbuchung vJahr = new DBclass.Verbuchung();
            int von, bis;
            von = period.von.Month;
            bis = period.bis.Month;
            if (last) bis = 12;
            if (nachzahlung) von = 1;

            DB.JahrGet(row, this.LC_UVGZ_Brutto, ref vJahr);
            aUVGZLAACSalaryType.UVGZLAACBaseSalary = Convert.ToDecimal((DB.JahrSumme(ref vJahr, von, bis)).ToString("0.00"));

            switch (aUVGZLAACSalaryType.UVGZLAACCode.Substring(1, 1))
            {
                case "0":
                    DB.JahrClear(ref vJahr, 1, 12);
                    break;
                case "1":
                    DB.JahrGet(row, this.LC_UVGZ1_Lohn, ref vJahr);
                    break;
                case "2":
                    DB.JahrGet(row, this.LC_UVGZ2_Lohn, ref vJahr);
                    break;
            }
            aUVGZLAACSalaryType.UVGZLAACContributorySalary = Convert.ToDecimal((DB.JahrSumme(ref vJahr, von, bis)).ToString("0.00"));

            AddUVGZTotals(row, aUVGZLAACSalaryType);

            return aUVGZLAACSalaryType;
        }

        public struct UVGZPeriodType
        {
            public DateTime von;
            public DateTime bis;
            public string Code;
        }

        /// <summary>
        /// wert 0, 1, 3, 4 and 6 add a period with digit 0 for wert 0 and digit 1 otherwise; wert
        /// 2, 3, 5 and 6 add one with digit 2. So wert 3 and 6 add two periods with the same dates,
        /// and any other value adds none.
        /// </summary>
        public void AddPeriod(DataRow result, List<UVGZPeriodType> UVGZPeriodList)
        {
            switch (Convert.ToInt32(result["wert"].ToString()))
            {
                case 0:
                case 1:
                case 3:
                case 4:
                case 6:
                    UVGZPeriodType aPeriode = new UVGZPeriodType();
                    aPeriode.von = DB.getDatefromInt(result["von"].ToString());
                    aPeriode.bis = DB.getDatefromInt(result["bis"].ToString());
                    if (Convert.ToInt32(result["wert"].ToString()) == 0)
                        aPeriode.Code = UVGZCode(result["persgruppe"].ToString(), 0); // 0 = Unfall / Beruf
                    else
                        aPeriode.Code = UVGZCode(result["persgruppe"].ToString(), 1); // 1 = Nichtberufsunfall
                    UVGZPeriodList.Add(aPeriode);
                    break;
            }
            switch (Convert.ToInt32(result["wert"].ToString()))
            {
                case 2:
                case 3:
                case 5:
                case 6:
                    UVGZPeriodType bPeriode = new UVGZPeriodType();
                    bPeriode.von = DB.getDatefromInt(result["von"].ToString());
                    bPeriode.bis = DB.getDatefromInt(result["bis"].ToString());
                    bPeriode.Code = UVGZCode(result["persgruppe"].ToString(), 2); // 2 = Familienzulagen
                    UVGZPeriodList.Add(bPeriode);
                    break;
            }
        }

        // Alle Versicherungspfichtige Zeiten soweit Sie in das bestehende Jahr fallen werden angenommen
        // Dazu wird von der standard SV Zeit abgewichen.
        public void DoUVGZSalaries(int row)
        {
            List<UVGZPeriodType> UVGZPeriodList = new List<UVGZPeriodType>();

            DataRow[] results = null;
            int anzPeriod = DB.getAllLohncodePeriode(ref results, DB.frm_Person.m_dt.Rows[row]["key"].ToString(), 3); // Code_Typ=3 für SV Code!!!

            foreach (DataRow result in results)
            {
                // Verbouche Einträge offen lassen haben immer 0 als bis wert
                if (Convert.ToInt32(result["bis"].ToString()) == 0) result["bis"] = DB.m_ActualJear * 10000 + 1231;
                // Periods ending before January 1 or starting after December 31 are skipped; for
                // the rest, von is raised to January 1 and written back into the row.
                if (Convert.ToInt32(result["bis"].ToString()) < DB.m_ActualJear * 10000 + 0101) continue;
                if (Convert.ToInt32(result["von"].ToString()) > DB.m_ActualJear * 10000 + 1231) continue;

                if (Convert.ToInt32(result["von"].ToString()) < DB.m_ActualJear * 10000 + 0101)
                    result["von"] = DB.m_ActualJear * 10000 + 0101;

                AddPeriod(result, UVGZPeriodList);
            }

            Boolean checkNachzahlung = false;
            
            // With no period in the year, a booking on the back-payment wage code makes the last
            // returned period count. Its von is raised to at least January 1 of the previous year,
            // and every salary is then marked as a back payment so its sum starts in month 1.
            if (UVGZPeriodList.Count == 0 )
            {
                // Prüfe ob Nachzahlung vorliegt
                DBclass.Verbuchung vJahr = new DBclass.Verbuchung();
                if (DB.JahrGet(row, this.LC_UVG_checkNachzahlung, ref vJahr))
                {
                    anzPeriod = DB.getAllLohncodePeriode(ref results, DB.frm_Person.m_dt.Rows[row]["key"].ToString(), 3); // Code_Typ=3 für SV Code!!!
                    if (anzPeriod > 0)
                    {
                        if (Convert.ToInt32(results[anzPeriod - 1]["von"].ToString()) < (DB.m_ActualJear-1) * 10000 + 0101)
                            results[anzPeriod - 1]["von"] = (DB.m_ActualJear-1) * 10000 + 0101;
                        AddPeriod(results[anzPeriod - 1], UVGZPeriodList);
                        checkNachzahlung = true;
                    }
                }
            }

            if (UVGZPeriodList.Count > 0)
            {
                anzPeriod = 0;
                // The counter is reused as the array index. Periods with the dates of the final
                // period get last = true.
                sd.Company.Staff[row].UVGZLAACSalaries = new UVGZLAACSalaryType[UVGZPeriodList.Count];
                foreach (UVGZPeriodType aPeriod in UVGZPeriodList)
                {
                    // A wert 3 or 6 record adds two periods with equal dates, so both get last
                    // when they match the final period.
                    sd.Company.Staff[row].UVGZLAACSalaries[anzPeriod] = DoUVGZSalary(row, aPeriod, (aPeriod.von == UVGZPeriodList[UVGZPeriodList.Count - 1].von && aPeriod.bis == UVGZPeriodList[UVGZPeriodList.Count - 1].bis), checkNachzahlung);
                    anzPeriod++;
                }
            }
        }

        /// <summary>
        /// Run once after all people: puts the accumulated categories and the master total into a
        /// single totals element.
        /// </summary>
        public void DoUVGZTotals()
        {
            sd.Company.SalaryTotals.UVGZLAACTotals = new UVGZLAACTotalsType[1];
            sd.Company.SalaryTotals.UVGZLAACTotals[0] = new UVGZLAACTotalsType();
            sd.Company.SalaryTotals.UVGZLAACTotals[0].UVGZLAACCategoryTotals = new GenericCategoryTotalType[m_UVGZCategoryList.Count];
            for (int i = 0; i < m_UVGZCategoryList.Count; i++)
            {
                sd.Company.SalaryTotals.UVGZLAACTotals[0].UVGZLAACCategoryTotals[i] = m_UVGZCategoryList[i];
            }
            sd.Company.SalaryTotals.UVGZLAACTotals[0].institutionIDRef = "#UVGZ-LAAC7";
            sd.Company.SalaryTotals.UVGZLAACTotals[0].UVGZLAACMasterTotal = m_MasterTotal;
        }

        /// <summary>
        /// Takes the policy from the first frm_Vl2vr2 row with versicherung '0', then customer
        /// number, name and insurer number from the matching frm_Versicherer row. A missing insurer
        /// shows message 10902; without a policy row only the institution id is set.
        /// </summary>
        public GenericCustomerIdentificationMultiType[] DoUVGZInstitutions()
        {
            GenericCustomerIdentificationMultiType[] aGenericCustomerIdentificationMultiType = new GenericCustomerIdentificationMultiType[1];
            aGenericCustomerIdentificationMultiType[0] = new GenericCustomerIdentificationMultiType();
            aGenericCustomerIdentificationMultiType[0].institutionID = "#UVGZ-LAAC7";
            DataRow[] results = DB.frm_Vl2vr2.m_dt.Select("versicherung ='0'");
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
                    DB.DoMessage(10902);
                }
            }

            return aGenericCustomerIdentificationMultiType;
        }

        /// <summary>
        /// A single control entry for the same institution, flagged for processing by the
        /// distributor.
        /// </summary>
        public ControlsMultiType[] DoUVGZJobs()
        {
            ControlsMultiType[] aControlsMultiType = new ControlsMultiType[1];
            aControlsMultiType[0] = new ControlsMultiType();
            aControlsMultiType[0].institutionIDRef = "#UVGZ-LAAC7";
            aControlsMultiType[0].ProcessByDistributor = true;
            return aControlsMultiType;
        }
    }
}
