/*
 * Builds the AHV/AVS salary records of a salary declaration, one staff row at a time, and keeps
 * running totals for the company. Init must run first: it stores the database and declaration
 * objects and loads six wage-code keys that the other methods pass to DB.JahrGet. DoAHVASVSaleries
 * trims each insured period to the current year and splits it at the retirement date through
 * AddAHVPeriods. DoAHVASVSalery then sums the monthly bookings for each period and adds the record
 * to m_TotalAHV. DoAHVASVEinAustritte instead writes zero-amount entry and withdrawal records;
 * each of the two replaces the row's AHVAVSSalaries array. DoAHVASVTotals copies m_TotalAHV into
 * the declaration, while DoAHVInstitutions and DoAHVJobs supply the matching "#AHV-AVS"
 * institution and job entries.
 */
using System;
using System.Collections.Generic;

using Brirelio.Elm.Transmitter;

namespace WinLohnBrowser
{
    class AHV_Salary
    {
        #region AHVTotalType
        /// <summary>
        /// Pairs an institution ID with its running sums; m_TotalAHV holds one of these per
        /// distinct ID that addTotalAHV has seen.
        /// </summary>
        public struct AHVTotalType
        {
            public string InstitutionId;
            public AHVAVSTotalsType Total;
        }
        /// <summary>
        /// Running totals over every salary record built since the last Init; an entry is appended
        /// the first time an institution ID appears, and DoAHVASVTotals writes the list out in that
        /// order.
        /// </summary>
        public List<AHVTotalType> m_TotalAHV = new List<AHVTotalType>();
        #endregion

        private DBclass DB = null;
        /// <summary>
        /// Declaration being filled; the code indexes sd.Company.Staff and DB.frm_Person.m_dt.Rows
        /// with the same row number, so both must list people in the same order.
        /// </summary>
        private SalaryDeclarationType sd = null;
        /// <summary>
        /// Clears the totals and the record counter and reloads the wage-code keys, so a new run
        /// starts from zero; every other method dereferences DB or sd and needs this call first.
        /// </summary>
        public void Init(DBclass DBIn, SalaryDeclarationType sdIn)
        {
            DB = DBIn;
            sd = sdIn;
            m_TotalAHV.Clear();
            Total_AHVSalaryTags = 0;

            // Each key is read from DB.PR with an empty default and kept in the LC_ fields that
            // DoAHVASVSalery and DoAHVASVSaleries pass to DB.JahrGet.
            LC_AHV_Basis = DB.PR.getValue("11001", "");
            LC_AHV_Frei = DB.PR.getValue("11002", "");
            LC_ALV_Basis = DB.PR.getValue("11003", "");
            LC_ALV2_Basis = DB.PR.getValue("11004", "");
            LC_ALV_Frei = DB.PR.getValue("11005", "");
            LC_AHV_checkNachzahlung = DB.PR.getValue("11006", ""); 
        }

        public string LC_AHV_Basis;
        public string LC_AHV_Frei;
        public string LC_ALV_Basis;
        public string LC_ALV2_Basis;
        public string LC_ALV_Frei;
        public string LC_AHV_checkNachzahlung;
        

        /// <summary>
        /// Adds the five amounts of one salary record to the entry's Total and stamps the entry's
        /// institution ID on it. Each amount goes through ToString("0.00") and back, which rounds
        /// it to two decimals; for example, 1234.567 is added as 1234.57.
        /// </summary>
        private void sumTotalAHV(AHVTotalType tot, AHVAVSSalaryType salary)
        {
            tot.Total.institutionIDRef = tot.InstitutionId;

            tot.Total.TotalAHVAVSIncomes = tot.Total.TotalAHVAVSIncomes + Convert.ToDecimal(salary.AHVAVSIncome.ToString("0.00"));
            tot.Total.TotalAHVAVSOpen = tot.Total.TotalAHVAVSOpen + Convert.ToDecimal(salary.AHVAVSOpen.ToString("0.00"));
            tot.Total.TotalALVACIncomes = tot.Total.TotalALVACIncomes + Convert.ToDecimal(salary.ALVACIncome.ToString("0.00"));
            tot.Total.TotalALVACOpen = tot.Total.TotalALVACOpen + Convert.ToDecimal(salary.ALVACOpen.ToString("0.00"));
            tot.Total.TotalALVZACSIncomes = tot.Total.TotalALVZACSIncomes + Convert.ToDecimal(salary.ALVZACSIncome.ToString("0.00"));
        }

        /// <summary>
        /// Finds the totals entry by a linear scan for a matching institution ID. If there is no
        /// match, it appends a fresh entry with a new, empty Total, so the first record of an
        /// institution starts the sums.
        /// </summary>
        private void addTotalAHV(AHVAVSSalaryType salary)
        {
            foreach (AHVTotalType t in m_TotalAHV)
            {
                if (t.InstitutionId == salary.institutionIDRef)
                {
                    // Verbuchung schon da -> Summe Totales
                    sumTotalAHV(t, salary);
                    return;
                }
            }

            AHVTotalType nt = new AHVTotalType();
            nt.Total = new AHVAVSTotalsType();
            nt.InstitutionId = salary.institutionIDRef;
            m_TotalAHV.Add(nt);
            sumTotalAHV(nt, salary);
        }

        /// <summary>
        /// A reporting period; in DoAHVASVEinAustritte, DateTime.MinValue in one bound marks the
        /// record as an entry or a withdrawal.
        /// </summary>
        public struct AHVPeriodType
        {
            public System.DateTime von;
            public System.DateTime bis;
        }

        /// <summary>
        /// Number of salary records created since Init, counted by both DoAHVASVSalery and
        /// DoAHVASVEinAustritte.
        /// </summary>
        public uint Total_AHVSalaryTags = 0;

        /// <summary>
        /// Builds one salary record for the period and adds it to the totals. Only month numbers
        /// reach DB.JahrSumme, so bookings are summed by whole month, not by day. last widens the
        /// range to December so later bookings still land in the final record; nachzahlung starts
        /// it in January. Example: a March–August period with last set sums months 3 to 12; with
        /// both flags set, months 1 to 12.
        /// </summary>
        public AHVAVSSalaryType DoAHVASVSalery(int row, AHVPeriodType period, bool last, bool nachzahlung)
        {
            Total_AHVSalaryTags++;


            AHVAVSSalaryType asal = new AHVAVSSalaryType();

            asal.institutionIDRef = "#AHV-AVS";
            
            asal.AccountingTime = new TimePeriodType();
            asal.AccountingTime.from = period.von;
            asal.AccountingTime.until = period.bis;

            DBclass.Verbuchung a = new DBclass.Verbuchung();
            int von = period.von.Month;
            int bis = period.bis.Month;
            if (last)
                bis = 12;

            if (nachzahlung)
                von = 1;

            #region AHV-AVS  ----------------------------------------

            // The same Verbuchung instance is reused for all five codes; each JahrGet call loads
            // the row's bookings for one code before JahrSumme adds months von through bis.
            DB.JahrGet(row, LC_AHV_Basis, ref a);
            asal.AHVAVSIncome = Convert.ToDecimal(DB.JahrSumme(ref a, von, bis).ToString("0.00"));

            // 0.00 melden unterdrücken
            DB.JahrGet(row, LC_AHV_Frei, ref a);
            // Only the two open amounts and the second ALV income carry a Specified flag, set only
            // when the value is nonzero; the AHV and first ALV incomes are always assigned, even
            // when zero.
            decimal d = asal.AHVAVSOpen = Convert.ToDecimal(DB.JahrSumme(ref a, von, bis).ToString("0.00"));
            if (d != 0)
                asal.AHVAVSOpenSpecified = true;
            #endregion


            #region ALV AC/ZAC/ZACS  ----------------------------------------

            DB.JahrGet(row, LC_ALV_Basis, ref a);
            asal.ALVACIncome = Convert.ToDecimal(DB.JahrSumme(ref a, von, bis).ToString("0.00"));

            DB.JahrGet(row, LC_ALV2_Basis, ref a);
            d = asal.ALVZACSIncome = Convert.ToDecimal(DB.JahrSumme(ref a, von, bis).ToString("0.00"));
            if (d != 0)
                asal.ALVZACSIncomeSpecified = true;

            // 0.00 melden unterdrücken
            DB.JahrGet(row, LC_ALV_Frei, ref a);
            d = asal.ALVACOpen = Convert.ToDecimal(DB.JahrSumme(ref a, von, bis).ToString("0.00"));
            if (d != 0)
                asal.ALVACOpenSpecified = true;
            #endregion

            // Every record built here joins the "#AHV-AVS" totals before it is returned.
            addTotalAHV(asal);

            return asal;
        }
        /// <summary>
        /// Appends the period to the list, split in two when the retirement date lies strictly
        /// inside it. That date is the birth date plus a company constant, with one constant index
        /// for c_anrede "2" and another otherwise. Example: retirement in mid-May turns a January
        /// 1–December 31 period into January 1–May 31 and June 1–December 31.
        /// </summary>
        public void AddAHVPeriods(int row, List<AHVPeriodType> AHVPeriodList, AHVPeriodType AHVperiod)
        {
            DateTime Geburt = DB.getDatefromInt(DB.frm_Person.m_dt.Rows[row]["gebdat"].ToString());
            DateTime Rente;
            if (DB.frm_Person.m_dt.Rows[row]["c_anrede"].ToString() == "2")
            {
                Rente = Geburt.AddYears(Convert.ToInt16(DB.getFirmaKonstante("2", 2)));
            }
            else
            {
                Rente = Geburt.AddYears(Convert.ToInt16(DB.getFirmaKonstante("2", 3)));
            }

            // A December retirement month is never split, because the split would build a DateTime
            // with month 13, which the constructor rejects.
            if (Rente.Month == 12)
            {
                // Periode nicht teilen
                AHVPeriodList.Add(AHVperiod);
            }
            else if(AHVperiod.von < Rente && AHVperiod.bis > Rente)
            {
                AHVPeriodType p2 = new AHVPeriodType();
                p2.bis = AHVperiod.bis;
                p2.von = new DateTime(Rente.Year, Rente.Month+1, 1,0,0,0, Rente.Kind);
                // AHVperiod is a by-value struct, so shortening it here changes only the copy that
                // is then added to the list.
                AHVperiod.bis = p2.von.AddDays(-1);
                AHVPeriodList.Add(AHVperiod);
                AHVPeriodList.Add(p2);
            }
            else
                AHVPeriodList.Add(AHVperiod);
        }

        /// <summary>
        /// Replaces the row's AHVAVSSalaries with zero-amount records that only declare entries and
        /// withdrawals inside the window DB.m_vonDatum–DB.m_bisDatum. Each type-1 period adds an
        /// entry when its start lies in the window and a withdrawal when its end does, so one
        /// period can yield both, in row order. If none qualify, the existing array is left
        /// untouched.
        /// </summary>
        public void DoAHVASVEinAustritte(int row)
        {
            List<AHVPeriodType> AHVPeriodList = new List<AHVPeriodType>();

            System.Data.DataRow[] dr = null;
            DB.getAllLohncodePeriode(ref dr, DB.frm_Person.m_dt.Rows[row]["key"].ToString(), 1);
            foreach (System.Data.DataRow r in dr)
            {
                DateTime Von = DB.getDatefromInt(r["von"].ToString());
                DateTime Bis = DB.getDatefromInt(r["bis"].ToString());

                if (Von >= DB.m_vonDatum && Von <= DB.m_bisDatum)
                {
                    AHVPeriodType AHVPeriod = new AHVPeriodType();
                    AHVPeriod.von = Von;
                    AHVPeriod.bis = DateTime.MinValue;
                    AHVPeriodList.Add(AHVPeriod);

                }

                if (Bis >= DB.m_vonDatum && Bis <= DB.m_bisDatum)
                {
                    AHVPeriodType AHVPeriod = new AHVPeriodType();
                    AHVPeriod.von = DateTime.MinValue;
                    AHVPeriod.bis = Bis;
                    AHVPeriodList.Add(AHVPeriod);
                }
            }
            if (AHVPeriodList.Count > 0)
            {
                int counter = 0;
                sd.Company.Staff[row].AHVAVSSalaries = new AHVAVSSalaryType[AHVPeriodList.Count];

                foreach (AHVPeriodType period in AHVPeriodList)
                {
                    Total_AHVSalaryTags++;

                    AHVAVSSalaryType asal = new AHVAVSSalaryType();
                    asal.institutionIDRef = "#AHV-AVS";
                    asal.AccountingTime = new TimePeriodType();

                    asal.AHVAVSIncome = Convert.ToDecimal("0.00");
                    asal.ALVACIncome = Convert.ToDecimal("0.00");

                    // Eintritt
                    asal.DeclarationCategory = new AHVAVSDeclarationCategoryType();
                    // An entry record's accounting time shrinks to the single entry day.
                    if (period.bis == DateTime.MinValue)
                    {
                        asal.DeclarationCategory.Entry = new DeclarationCategoryDetailBaseType();
                        asal.DeclarationCategory.Entry.ValidAsOf = default(DateTime);
                        asal.DeclarationCategory.Entry.ValidAsOf = period.von;

                        asal.AccountingTime.from = period.von;
                        asal.AccountingTime.until = period.von;
                    }
                    // Austritt
                    if (period.von == DateTime.MinValue)
                    {
                        // A withdrawal record's accounting time runs from the window start to the
                        // exit day.
                        asal.DeclarationCategory.Withdrawal = new DeclarationCategoryDetailBaseType();
                        asal.DeclarationCategory.Withdrawal.ValidAsOf = default(DateTime);
                        asal.DeclarationCategory.Withdrawal.ValidAsOf = period.bis;
                        asal.AccountingTime.from = DB.m_vonDatum;
                        asal.AccountingTime.until = period.bis;
                    }

                    // Zero-amount records still go through addTotalAHV, so they can create the
                    // "#AHV-AVS" totals entry on their own.
                    addTotalAHV(asal);
                    sd.Company.Staff[row].AHVAVSSalaries[counter] = asal;
                    counter++;
                }
            }

        }

      
        /// <summary>
        /// Builds the row's AHV records for the year DB.m_ActualJear. Period bounds are yyyymmdd
        /// integers, so year*10000+101 is January 1 and year*10000+1231 is December 31. An open end
        /// (bis 0) becomes December 31, periods entirely outside the year are skipped, and earlier
        /// starts move to January 1. These adjusted values are written back into the DataRow
        /// itself.
        /// </summary>
        public void DoAHVASVSaleries(int row)
        {
            List<AHVPeriodType> AHVPeriodList = new List<AHVPeriodType>();

            #region AHV_Pflicht von bis Daten summieren

            System.Data.DataRow[] dr = null;
            DB.getAllLohncodePeriode(ref dr, DB.frm_Person.m_dt.Rows[row]["key"].ToString(), 1);
            foreach (System.Data.DataRow r in dr)
            {
                if (Convert.ToInt32(r["bis"].ToString()) == 0)
                    r["bis"] = DB.m_ActualJear * 10000 + 1231;

                // noch ausserhalb der aktuellen Jahres -> raus
                if (Convert.ToInt32(r["bis"].ToString()) < (DB.m_ActualJear * 10000 + 101))
                {
                    continue;
                }
                // Austritt ausserhalb des akt. Jahres raus
                if(Convert.ToInt32(r["von"].ToString()) > (DB.m_ActualJear * 10000 + 1231))
                {
                    continue;
                }


                // vor dem akt. Jahr -> auf anfang setzen
                if (Convert.ToInt32(r["von"].ToString()) < (DB.m_ActualJear * 10000 + 101))
                    r["von"] = DB.m_ActualJear * 10000 + 101;

                AHVPeriodType AHVperiod = new AHVPeriodType();
                AHVperiod.von = DB.getDatefromInt(r["von"].ToString());
                AHVperiod.bis = DB.getDatefromInt(r["bis"].ToString());

                // Each remaining period may become two here if retirement falls inside it.
                AddAHVPeriods(row, AHVPeriodList, AHVperiod);

            }


            int counter = 0;
            DBclass.Verbuchung a;
            #endregion
            if (AHVPeriodList.Count > 0)
            {
                counter = 0;
                sd.Company.Staff[row].AHVAVSSalaries = new AHVAVSSalaryType[AHVPeriodList.Count];
                foreach (AHVPeriodType period in AHVPeriodList)
                {
                    // Only the final record gets last=true, so earlier records stop at their own
                    // end month and the final one runs to December.
                    sd.Company.Staff[row].AHVAVSSalaries[counter] = DoAHVASVSalery(row, period, (counter == AHVPeriodList.Count - 1), false);
                    counter++;
                }
            }
            else
            {
                // Nachzahlung ?
                a = new DBclass.Verbuchung();
                // With no period in the current year, JahrGet's boolean result on the back-pay
                // code decides whether a single record is still produced from the type-6 periods,
                // whose count is returned into counter.
                if (DB.JahrGet(row, LC_AHV_checkNachzahlung, ref a))
                {
                    // letzte Abrechnungsperiode
                    counter = DB.getAllLohncodePeriode(ref dr, DB.frm_Person.m_dt.Rows[row]["key"].ToString(), 6);
                    if (counter > 0)
                    {
                        {
                            AHVPeriodType AHVperiod = new AHVPeriodType();
                            AHVperiod.bis = DB.getDatefromInt(dr[counter - 1]["bis"].ToString());
                            // The last type-6 period is used, with its start moved up to January 1
                            // of the previous year. Because both flags are then set,
                            // DoAHVASVSalery sums months 1 to 12 whatever this period's dates are.
                            if (Convert.ToInt32(dr[counter - 1]["von"].ToString()) < ((DB.m_ActualJear - 1) * 10000 + 101))
                                AHVperiod.von = DB.getDatefromInt(((DB.m_ActualJear - 1) * 10000 + 101).ToString());
                            else
                                AHVperiod.von = DB.getDatefromInt(dr[counter - 1]["von"].ToString());

                            sd.Company.Staff[row].AHVAVSSalaries = new AHVAVSSalaryType[1];
                            sd.Company.Staff[row].AHVAVSSalaries[0] = DoAHVASVSalery(row, AHVperiod, true, true);

                            counter++;

                        }
                    }

                }//if (DB.JahrGet(row, LC_AHV_checkNachzahlung, ref a))

            }



        }


        /// <summary>
        /// Overwrites the declaration's AHV totals with one element per m_TotalAHV entry; records
        /// built after this call are not reflected, so run it once all rows are done.
        /// </summary>
        public void DoAHVASVTotals()
        {
            sd.Company.SalaryTotals.AHVAVSTotals = new AHVAVSTotalsType[m_TotalAHV.Count];
            for (int i = 0; i < m_TotalAHV.Count; i++)
            {
                sd.Company.SalaryTotals.AHVAVSTotals[i] = m_TotalAHV[i].Total;
            }
        }

        /// <summary>
        /// Returns one institution entry whose ID matches the "#AHV-AVS" institutionIDRef used by
        /// every record and total here. Branch and customer numbers come from insurance row 0 via
        /// DB.get_Vers2; if that row is missing, DB.DoMessage reports it and the entry is returned
        /// without them.
        /// </summary>
        public AHVAVSCustomerIdentificationType[] DoAHVInstitutions()
        {
            #region AHV Instituion  -------------------------------------------------

            AHVAVSCustomerIdentificationType[] aalist = new AHVAVSCustomerIdentificationType[1];
            aalist[0] = new AHVAVSCustomerIdentificationType();
            aalist[0].institutionID = "#AHV-AVS";

            System.Data.DataRow dr = DB.get_Vers2(0);
            if (dr == null)
                DB.DoMessage(10101);
            else
            {
                aalist[0].AKCCBranchNumber = dr["kunden_nr"].ToString();
                aalist[0].AKCCCustomerNumber = dr["nummer"].ToString();
            }

            #endregion
            return aalist;
        }
        /// <summary>
        /// Returns one job entry for the same "#AHV-AVS" institution, with ProcessByDistributor
        /// set.
        /// </summary>
        public ControlsMultiType[] DoAHVJobs()
        {
            #region  AHV Job  ----------------------------------------
            ControlsMultiType[] jbAHVlist = new ControlsMultiType[1];
            jbAHVlist[0] = new ControlsMultiType();
            jbAHVlist[0].institutionIDRef = "#AHV-AVS";
            jbAHVlist[0].ProcessByDistributor = true;
            #endregion
            return jbAHVlist;
        }


    }
}
