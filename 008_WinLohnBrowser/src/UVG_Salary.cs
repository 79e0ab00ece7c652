/*
 * Builds the accident-insurance (UVG/LAA and SUVA) part of a salary declaration: per person row it
 * turns the row's insurance-code periods into salary entries on sd.Company.Staff[row], and it adds
 * up branch totals and person counts across all rows. The calls must run in order: Init first,
 * then DoUVGSalaries for each row, then DoUVGTotals, DoUVGInstitutions and DoUVGJobs. DoUVGTotals,
 * DoUVGInstitutions and DoUVGJobs read the shared counters m_UVGBranch and m_SUVABranch to decide
 * whether a UVG-LAA entry, a SUVA entry or both are emitted. The same row index addresses both
 * DB.frm_Person.m_dt.Rows and sd.Company.Staff.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Brirelio.Elm.Transmitter;

namespace WinLohnBrowser
{
    class UVG_Salary
    {
        private DBclass DB = null;
        private SalaryDeclarationType sd = null;
        /// <summary>
        /// Counts every salary entry produced by DoUVGSalary over all rows since the last Init.
        /// </summary>
        public UInt32 m_Total_UVGSalaryTags = 0;

        /// <summary>
        /// Persons whose period covers 30 September of the actual year (see checkSept30), counted
        /// once per qualifying period, not once per person.
        /// </summary>
        public int m_NumberOfMalePersons = 0;
        public int m_NumberOfFemalePersons = 0;
        /// <summary>
        /// Number of distinct non-SUVA and SUVA branch entries in m_UVGBranchList; DoUVGTotals
        /// sizes its branch arrays from these, so they must stay in step with the list.
        /// </summary>
        public int m_UVGBranch = 0;
        public int m_SUVABranch = 0;

        /// <summary>
        /// One entry per (SUVA flag, branch letter) pair, keyed by the first character of the
        /// two-character UVG code.
        /// </summary>
        public List<UVGTotalType> m_UVGBranchList = new List<UVGTotalType>();

        /// <summary>
        /// Salary code keys passed to DB.JahrGet, read from the parameter store in Init.
        /// </summary>
        public String LC_UVG_Brutto;
        public String LC_UVG_Basis;
        public String LC_UVG_Lohn;
        public String LC_UVG_checkNachzahlung;

        /// <summary>
        /// Resets all per-declaration state, so one instance can be reused for a new declaration.
        /// </summary>
        public void Init(DBclass DBIn, SalaryDeclarationType sdIn)
        {
            DB = DBIn;
            sd = sdIn;
            m_Total_UVGSalaryTags = 0;
            m_NumberOfMalePersons = 0;
            m_NumberOfFemalePersons = 0;
            m_UVGBranch = 0;
            m_SUVABranch = 0;
            m_UVGBranchList.Clear();

            LC_UVG_Brutto   = DB.PR.getValue("11201", "");
            LC_UVG_Basis    = DB.PR.getValue("11202", "");
            LC_UVG_Lohn     = DB.PR.getValue("11203", "");
            LC_UVG_checkNachzahlung = DB.PR.getValue("11204", "");
        }

        /// <summary>
        /// A clamped insurance period of one person; Id is a two-character code from UVGCode
        /// (branch letter plus level digit).
        /// </summary>
        public struct UVGPeriodType
        {
            public DateTime von;
            public DateTime bis;
            public String   Id;
            public bool     SUVA;
        }

        /// <summary>
        /// Running totals of one branch; MasterTotal collects contributory salary across both
        /// genders.
        /// </summary>
        public class UVGTotalType
        {
            public decimal MasterTotal;
            public bool SUVA;
            public UVGLAABranchTotalType UVGBranch;
        }

        /// <summary>
        /// Adds the contributory salary to the gender split of a branch; level "0" adds nothing.
        /// c_anrede "2" goes to MaleTotals and any other value to FemaleTotals; level "3" goes to
        /// BUAPTotal and every other nonzero level to NBUBUANPAPTotal.
        /// </summary>
        public void UVGBrancheTotals(int row, UVGLAASalaryType UVG, UVGTotalType tot)
        {
            if (UVG.UVGLAACode.Substring(1) == "0")
                return;

            if (DB.frm_Person.m_dt.Rows[row]["c_anrede"].ToString() == "2")
            {
                if (UVG.UVGLAACode.Substring(1) == "3")
                    tot.UVGBranch.MaleTotals.BUAPTotal += UVG.UVGLAAContributorySalary;
                else
                    tot.UVGBranch.MaleTotals.NBUBUANPAPTotal += UVG.UVGLAAContributorySalary;
            }
            else
            {
                if (UVG.UVGLAACode.Substring(1)== "3")
                    tot.UVGBranch.FemaleTotals.BUAPTotal += UVG.UVGLAAContributorySalary;
                else
                    tot.UVGBranch.FemaleTotals.NBUBUANPAPTotal += UVG.UVGLAAContributorySalary;
            }
        }

        /// <summary>
        /// Finds the entry with the same SUVA flag and branch letter, or creates a zeroed one and
        /// bumps the matching branch counter. For example, codes "A1" and "A3" under UVG share one
        /// entry, while "A1" under SUVA gets its own.
        /// </summary>
        public void AddUVGTotals(int row, UVGLAASalaryType UVG,bool SUVA)
        {
            for (int i = 0; i < m_UVGBranchList.Count; i++)
            {
                if (m_UVGBranchList[i].SUVA == SUVA && m_UVGBranchList[i].UVGBranch.BranchIdentifier == UVG.UVGLAACode.Substring(0, 1))
                {
                    UVGBrancheTotals(row, UVG, m_UVGBranchList[i]);
                    m_UVGBranchList[i].MasterTotal += UVG.UVGLAAContributorySalary;
                    return;
                }
            }
            UVGTotalType tot = new UVGTotalType();
            tot.UVGBranch = new UVGLAABranchTotalType();
            tot.UVGBranch.BranchIdentifier = UVG.UVGLAACode.Substring(0, 1);
            tot.UVGBranch.FemaleTotals = new UVGLAAGenericTotalType();
            tot.UVGBranch.FemaleTotals.BUAPTotal = Convert.ToDecimal("0.00");
            tot.UVGBranch.FemaleTotals.NBUBUANPAPTotal = Convert.ToDecimal("0.00");
            tot.UVGBranch.MaleTotals = new UVGLAAGenericTotalType();
            tot.UVGBranch.MaleTotals.BUAPTotal = Convert.ToDecimal("0.00");
            tot.UVGBranch.MaleTotals.NBUBUANPAPTotal = Convert.ToDecimal("0.00");
            tot.SUVA = SUVA;
            m_UVGBranchList.Add(tot);

            if (SUVA)
                m_SUVABranch++;
            else
                m_UVGBranch++ ;
            // The gender totals and the contributory salary go onto the newly added entry.
            // MasterTotal starts at zero for a new entry.
            UVGBrancheTotals(row, UVG, tot);
            tot.MasterTotal += UVG.UVGLAAContributorySalary;
        }

        /// <summary>
        /// Builds one salary entry for a period and feeds it into the Sept-30 count and the branch
        /// totals. last widens the month range to December, and nachzahlung starts it at January.
        /// </summary>
        public UVGLAASalaryType DoUVGSalary(int row, UVGPeriodType period,bool last, bool nachzahlung)
        {
            DBclass.Verbuchung salary = new DBclass.Verbuchung();

            m_Total_UVGSalaryTags++;
            UVGLAASalaryType uvg = new UVGLAASalaryType();
            if (period.SUVA)
                uvg.institutionIDRef = "#SUVA";
            else
                uvg.institutionIDRef = "#UVG-LAA";
            uvg.AccountingTime = new TimePeriodType();
            uvg.AccountingTime.from = period.von;
            uvg.AccountingTime.until = period.bis;
            uvg.UVGLAACode = period.Id;
            int from, bis;
            // Only the months of von and bis are used; the year comes from whatever DB.JahrSumme
            // sums over.
            from = period.von.Month;
            bis = period.bis.Month;

            if (last)
                bis = 12;
            if (nachzahlung)
                from = 1;

            DB.JahrGet(row, LC_UVG_Brutto, ref salary);
            // Formatting with "0.00" and parsing back rounds each sum to two decimals, e.g.
            // 1234.567 becomes 1234.57.
            uvg.UVGLAAGrossSalary = Convert.ToDecimal(DB.JahrSumme(ref salary, from, bis).ToString("0.00"));
            DB.JahrGet(row, LC_UVG_Basis, ref salary);
            uvg.UVGLAABaseSalary = Convert.ToDecimal(DB.JahrSumme(ref salary, from, bis).ToString("0.00"));
            DB.JahrGet(row, LC_UVG_Lohn, ref salary);
            uvg.UVGLAAContributorySalary = Convert.ToDecimal(DB.JahrSumme(ref salary, from, bis).ToString("0.00"));
            // Level "0" keeps gross and base salary but reports no contributory salary.
            if (period.Id.Substring(1) == "0")
                uvg.UVGLAAContributorySalary = Convert.ToDecimal("0.00");

            checkSept30(row, period);
            AddUVGTotals(row, uvg, period.SUVA);
            return uvg;
        }

        /// <summary>
        /// Maps a numeric code value to a branch letter plus a level digit (id % 4). Values 0–3
        /// give "A0"–"A3" and 4–7 give "Z0"–"Z3". From 8 the letter is chr(id/4 + 0x40), so 8 gives
        /// "B0" and 9 gives 'B' (0x42) with level 1, "B1".
        /// </summary>
        public String UVGCode(int id)
        {
            String retVal = "";
            Char c = Convert.ToChar(id / 4 + 0x40);
            if (id <= 3)
                retVal = "A" + (id % 4).ToString();
            else
                if (id <= 7)
                    retVal = "Z" + (id % 4).ToString();
                else
                    retVal = String.Format("{0:S}{1,1}",c, id % 4);
            return retVal;
        }

        /// <summary>
        /// Collects the person's code periods that overlap the actual year and emits one salary
        /// entry per period. With none, it can still emit a single back-payment entry.
        /// </summary>
        public void DoUVGSalaries(int row)
        {
            List<UVGPeriodType> periods = new List<UVGPeriodType>();
            DataRow[] LohnCodeDR = null;
            UVGPeriodType period;
            // Type 2 selects the insurance-code periods for the person's key.
            int lohncodeCount = DB.getAllLohncodePeriode(ref LohnCodeDR, DB.frm_Person.m_dt.Rows[row]["key"].ToString(), 2);
            foreach (System.Data.DataRow drow in LohnCodeDR)
            {
                // Dates are yyyymmdd integers; the literal 0101 is decimal 101, so for year Y this
                // compares against Y0101. An open end (bis 0) is written back into the DataRow as
                // Y1231.
                if (Convert.ToInt32(drow["bis"].ToString()) == 0)
                    drow["bis"] = DB.m_ActualJear * 10000 + 1231;
                if (Convert.ToInt32(drow["bis"].ToString()) < DB.m_ActualJear * 10000 + 0101)
                    continue;
                if (Convert.ToInt32(drow["von"].ToString()) > DB.m_ActualJear * 10000 + 1231)
                    continue;
                // A start before the year is clamped to 1 January and written back into the row.
                if (Convert.ToInt32(drow["von"].ToString()) < DB.m_ActualJear * 10000 + 0101)
                    drow["von"] = DB.m_ActualJear * 10000 + 0101;
                period = new UVGPeriodType();
                period.von = DB.getDatefromInt(drow["von"].ToString());
                period.bis = DB.getDatefromInt(drow["bis"].ToString());
                period.Id = UVGCode(Convert.ToInt32(drow["wert"].ToString()));
                if (drow["ist_suva"].ToString() == "1")
                    period.SUVA = true;
                else
                    period.SUVA = false;
                periods.Add(period);
            }
            DBclass.Verbuchung salary;
            if (periods.Count > 0)
            {
                int count = 0;
                // Entries keep the order of periods; only the last one is flagged, so its month
                // range runs to December.
                sd.Company.Staff[row].UVGLAASalaries = new UVGLAASalaryType[periods.Count];	
                foreach (UVGPeriodType per in periods)
                {
                    sd.Company.Staff[row].UVGLAASalaries[count] = DoUVGSalary(row, per, (count == periods.Count - 1), false);
                    count++;
                }
            }
            else
            {
                salary = new DBclass.Verbuchung();
                // The back-payment path runs only when DB.JahrGet reports a value for the check
                // code.
                if (DB.JahrGet(row, LC_UVG_checkNachzahlung, ref salary))
                {
                    lohncodeCount = DB.getAllLohncodePeriode(ref LohnCodeDR, DB.frm_Person.m_dt.Rows[row]["key"].ToString(), 2);
                    if (lohncodeCount > 0)
                    {
                        period = new UVGPeriodType();
                        period.bis = DB.getDatefromInt(LohnCodeDR[lohncodeCount - 1]["bis"].ToString());
                        // Uses the last returned period; its start is clamped to 1 January of the
                        // previous year, and its end is kept as stored.
                        if (Convert.ToInt32(LohnCodeDR[lohncodeCount - 1]["von"].ToString()) < (DB.m_ActualJear - 1) * 10000 + 0101)
                            period.von = DB.getDatefromInt(((DB.m_ActualJear - 1) * 10000 + 0101).ToString());
                        else
                            period.von = DB.getDatefromInt(LohnCodeDR[lohncodeCount - 1]["von"].ToString());
                        period.Id = UVGCode(Convert.ToInt32(LohnCodeDR[lohncodeCount - 1]["wert"].ToString()));
                        if (LohnCodeDR[lohncodeCount - 1]["ist_suva"].ToString() == "1")
                            period.SUVA = true;
                        else
                            period.SUVA = false;
                        periods.Add(period);
                        sd.Company.Staff[row].UVGLAASalaries = new UVGLAASalaryType[1];
                        // With last and nachzahlung both set, DoUVGSalary sums months 1 through
                        // 12.
                        sd.Company.Staff[row].UVGLAASalaries[0] = DoUVGSalary(row, period, true, true);
                        lohncodeCount++;
                    }
                }
            }
        }

        /// <summary>
        /// Counts the person by gender if the period includes 30 September of the actual year (0930
        /// is decimal 930, giving Y0930). Level "0" periods are not counted.
        /// </summary>
        public void checkSept30(int row, UVGPeriodType period)
        {
            if (period.Id.Substring(1) == "0")
                return;

            DateTime dt30Sep = DB.getDatefromInt((DB.m_ActualJear * 10000 + 0930).ToString());
            if (period.bis >= dt30Sep && period.von <= dt30Sep)
            {
                if (DB.frm_Person.m_dt.Rows[row]["c_anrede"].ToString() == "2")
                    m_NumberOfMalePersons++;
                else
                    m_NumberOfFemalePersons++;
            }
        }

        /// <summary>
        /// Emits up to two totals blocks, UVG-LAA first and then SUVA, each holding its branches in
        /// list order. The summed MasterTotal is rounded to two decimals.
        /// </summary>
        public void DoUVGTotals()
        {
            int count = 0;
            if (m_UVGBranch > 0)
                count++;
            if (m_SUVABranch > 0)
                count++;

            sd.Company.SalaryTotals.UVGLAATotals = new UVGLAATotalsType[count];
            count = 0;
            if (m_UVGBranch > 0)
            {
                sd.Company.SalaryTotals.UVGLAATotals[count] = new UVGLAATotalsType();
                sd.Company.SalaryTotals.UVGLAATotals[count].UVGLAABranchTotals = new UVGLAABranchTotalType[m_UVGBranch];
                decimal total = 0;
                int branchIndex = 0;
                for (int i = 0; i < m_UVGBranchList.Count; i++)
                {
                    if (m_UVGBranchList[i].SUVA == false)
                    {
                        sd.Company.SalaryTotals.UVGLAATotals[count].UVGLAABranchTotals[branchIndex++] = m_UVGBranchList[i].UVGBranch;
                        total += m_UVGBranchList[i].MasterTotal;
                    }
                }
                sd.Company.SalaryTotals.UVGLAATotals[count].institutionIDRef = "#UVG-LAA";
                // Both blocks receive the same gender counts, since checkSept30 does not separate
                // UVG from SUVA.
                sd.Company.SalaryTotals.UVGLAATotals[count].NumberOfFemalePersons = m_NumberOfFemalePersons.ToString();
                sd.Company.SalaryTotals.UVGLAATotals[count].NumberOfMalePersons = m_NumberOfMalePersons.ToString();
                sd.Company.SalaryTotals.UVGLAATotals[count].UVGLAAMasterTotal = Convert.ToDecimal(total.ToString("0.00"));
                count++;
            }
            if (m_SUVABranch > 0)
            {
                sd.Company.SalaryTotals.UVGLAATotals[count] = new UVGLAATotalsType();
                sd.Company.SalaryTotals.UVGLAATotals[count].UVGLAABranchTotals = new UVGLAABranchTotalType[m_SUVABranch];
                decimal total = 0;
                int branchIndex = 0;
                for (int i = 0; i < m_UVGBranchList.Count; i++)
                {
                    if (m_UVGBranchList[i].SUVA == true)
                    {
                        sd.Company.SalaryTotals.UVGLAATotals[count].UVGLAABranchTotals[branchIndex++] = m_UVGBranchList[i].UVGBranch;
                        total += m_UVGBranchList[i].MasterTotal;
                    }
                }
                sd.Company.SalaryTotals.UVGLAATotals[count].institutionIDRef = "#SUVA";
                sd.Company.SalaryTotals.UVGLAATotals[count].NumberOfFemalePersons = m_NumberOfFemalePersons.ToString();
                sd.Company.SalaryTotals.UVGLAATotals[count].NumberOfMalePersons = m_NumberOfMalePersons.ToString();
                sd.Company.SalaryTotals.UVGLAATotals[count].UVGLAAMasterTotal = Convert.ToDecimal(total.ToString("0.00"));
                count++;
            }
        }

        /// <summary>
        /// Emits one institution identity per insurer type in use. Insurer rows with vers_nr '1'
        /// (UVG-LAA) and '6' (SUVA) supply contract, customer and insurer data, and the first match
        /// is used.
        /// </summary>
        public GenericCustomerIdentificationMultiType[] DoUVGInstitutions()
        {	
			int count=0;
			if (m_UVGBranch>0)
				count++;
			if (m_SUVABranch>0)
				count++;

			GenericCustomerIdentificationMultiType[] retVal =new GenericCustomerIdentificationMultiType[count];

			count=0;
			DataRow[] tmpR;
			if (m_UVGBranch>0)
			{	
				retVal[count] = new GenericCustomerIdentificationMultiType();
				retVal[count].institutionID="#UVG-LAA";
				tmpR = DB.frm_Vers2.m_dt.Select("vers_nr ='1'");
				if(tmpR!=null&&tmpR.Length>0)
				{
					retVal[count].ContractIdentity=tmpR[0]["policen_nr"].ToString();
					retVal[count].CustomerIdentity=tmpR[0]["kunden_nr"].ToString();
					retVal[count].InsuranceCompanyName =tmpR[0]["name"].ToString();
					retVal[count].InsuranceID =tmpR[0]["nummer"].ToString();
				}
				else
				{
					// When no insurer row matches, a message is raised and the entry is returned
					// with only institutionID set.
					DB.DoMessage(10801, new string[0]);
				}
				count++;
			}
			if (m_SUVABranch>0)
			{
				retVal[count] = new GenericCustomerIdentificationMultiType();
				retVal[count].institutionID="#SUVA";
				tmpR = DB.frm_Vers2.m_dt.Select("vers_nr ='6'");
				if(tmpR!=null&&tmpR.Length>0)
				{
					retVal[count].ContractIdentity=tmpR[0]["policen_nr"].ToString();
					retVal[count].CustomerIdentity=tmpR[0]["kunden_nr"].ToString();
					retVal[count].InsuranceCompanyName =tmpR[0]["name"].ToString();
					retVal[count].InsuranceID =tmpR[0]["nummer"].ToString();
				}
				else
				{
					DB.DoMessage(10802, new string[0]);
				}
				count++;
			}
			return retVal;
        }

        /// <summary>
        /// Emits one control entry per insurer type in use, in the same order and with the same IDs
        /// as the totals and institutions.
        /// </summary>
        public ControlsMultiType[] DoUVGJobs()
        {
            int count = 0; 		
			if (m_UVGBranch>0)
				count++;
			if (m_SUVABranch>0)
				count++;

			ControlsMultiType[] retVal =new ControlsMultiType[count];
            count = 0; 
            if (m_UVGBranch>0)
			{	
				retVal[count] = new ControlsMultiType();
				retVal[count].institutionIDRef ="#UVG-LAA";
				retVal[count].ProcessByDistributor = true;	
				count++; 
			}
            if (m_SUVABranch>0)
			{
				retVal[count] = new ControlsMultiType();
				retVal[count].institutionIDRef ="#SUVA";
				retVal[count].ProcessByDistributor = true;	
				count++; 
			}
			return retVal;
        }
    }
}
