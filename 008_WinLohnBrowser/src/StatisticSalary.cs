/*
 * Builds the statistic salary entries of a salary declaration, one employee row at a time. Init
 * must run first. It stores the database and the declaration root, loads three lookup tables into
 * DataForms, and groups wage type keys by flag bit into m_StatLohnArten. DoStatisticSalaries then
 * has CountPeriods walk the person's linked list of entry and exit records into
 * m_StatisticPeriods, clipped to the current year. It calls DoStatisticSalary once per period to
 * fill one element of that staff member's StatisticSalaries array, using yearly bookings read
 * through DB.JahrGet and codes from the lookup tables mapped to schema enums.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.ServiceModel;
using Brirelio.Elm.Transmitter;

namespace WinLohnBrowser
{
    class StatisticSalary
    {
        /// <summary>
        /// One employment period in the current year. von and bis are dates packed as yyyymmdd
        /// numbers, id is the person id minus the position of the entry record in the linked list,
        /// and Arbeitsplatz is the workplace name with a leading "#".
        /// </summary>
        public struct StatisticPeriodType
        {
            public long von;
            public long bis;
            public Int16 id;
            public string Arbeitsplatz;

        }

        /// <summary>
        /// Rebuilt by CountPeriods for each row and read by DoStatisticSalaries right after, so
        /// this list holds the periods of the last row processed.
        /// </summary>
        public List<StatisticPeriodType> m_StatisticPeriods = new List<StatisticPeriodType>();
        public DBclass DB = null;
        public SalaryDeclarationType sd = null; // top level XML for schema Taxdeclaration
        /// <summary>
        /// Counts DoStatisticSalary calls since the last Init, across all rows.
        /// </summary>
        public UInt32 Total_StatisticSalaryTags = 0;
        public DataForm frm_STA03_Table = new DataForm(); // StatistikPers
        public DataForm frm_STA12_Table = new DataForm(); // Berufliche Stellung
        public DataForm frm_Berufe_Table = new DataForm(); // Berufe
        /// <summary>
        /// Fifteen slots filled by InitLohncodes. Each slot is a string of record keys, each key
        /// followed by ", ", for one flag bit. A slot with no matching record stays null.
        /// </summary>
        public string[] m_StatLohnArten;

        /// <summary>
        /// Raw parameter values 11601 and 11602. DoStatisticSalary splits them, so InitLohncodes
        /// must have run before it.
        /// </summary>
        public string LC_StundenLohn;
        public string LC_LektionenLohn;




        /// <summary>
        /// Reads parameters 11601 and 11602, then scans every wage type record from first to last
        /// through one unmanaged buffer sized for a single record. Each record's key is appended to
        /// every slot whose bit is set in m_pflichtig, so a record with two bits set lands in two
        /// slots. Any exception ends the scan silently, which leaves the slots filled up to that
        /// record.
        /// </summary>
        public void InitLohncodes()
        {
            LC_StundenLohn = DB.PR.getValue("11601", "");
            LC_LektionenLohn = DB.PR.getValue("11602", "");

            // Slots start as null. In C#, null + "12, " gives "12, ", so the first append needs no
            // initialisation.
            m_StatLohnArten = new string[15];

            CTStruct.LOA_RECSTRU locLOA_RECSTRU;
            IntPtr DataPtr = IntPtr.Zero;

            try
            {
                int DataSize = Marshal.SizeOf(typeof(CTStruct.LOA_RECSTRU));
                int BufferSize = DataSize;
                DataPtr = Marshal.AllocCoTaskMem(BufferSize);

                // A return value of 0 means a record was copied into DataPtr. The do/while runs
                // until WL_NextRecord returns non-zero.
                if (ctree.WL_FirstRecord(DB.LOAdataHandle, DataPtr) == 0)
                {
                    do
                    {
                        locLOA_RECSTRU = (CTStruct.LOA_RECSTRU)Marshal.PtrToStructure(DataPtr, typeof(CTStruct.LOA_RECSTRU));

                        if ((locLOA_RECSTRU.m_pflichtig & 0x02000000) != 0)
                        {
                            m_StatLohnArten[0] += locLOA_RECSTRU.key.ToString() + ", ";
                        }
                        if ((locLOA_RECSTRU.m_pflichtig & 0x04000000) != 0)
                        {
                            m_StatLohnArten[1] += locLOA_RECSTRU.key.ToString() + ", ";
                        }
                        if ((locLOA_RECSTRU.m_pflichtig & 0x00008000) != 0)
                        {
                            m_StatLohnArten[2] += locLOA_RECSTRU.key.ToString() + ", ";
                        }
                        if ((locLOA_RECSTRU.m_pflichtig & 0x00010000) != 0)
                        {
                            m_StatLohnArten[3] += locLOA_RECSTRU.key.ToString() + ", ";
                        }
                        if ((locLOA_RECSTRU.m_pflichtig & 0x00020000) != 0)
                        {
                            m_StatLohnArten[4] += locLOA_RECSTRU.key.ToString() + ", ";
                        }
                        if ((locLOA_RECSTRU.m_pflichtig & 0x00040000) != 0)
                        {
                            m_StatLohnArten[5] += locLOA_RECSTRU.key.ToString() + ", ";
                        }
                        if ((locLOA_RECSTRU.m_pflichtig & 0x00080000) != 0)
                        {
                            m_StatLohnArten[6] += locLOA_RECSTRU.key.ToString() + ", ";
                        }
                        if ((locLOA_RECSTRU.m_pflichtig & 0x00100000) != 0)
                        {
                            m_StatLohnArten[7] += locLOA_RECSTRU.key.ToString() + ", ";
                        }

                        if ((locLOA_RECSTRU.m_pflichtig & 0x00200000) != 0)
                        {
                            m_StatLohnArten[8] += locLOA_RECSTRU.key.ToString() + ", ";
                        }
                        if ((locLOA_RECSTRU.m_pflichtig & 0x00400000) != 0)
                        {
                            m_StatLohnArten[9] += locLOA_RECSTRU.key.ToString() + ", ";
                        }
                        // Slot 10 tests 0x08000000, while slot 11 tests 0x00800000, so slot order
                        // does not follow bit order. DoStatisticSalary depends on this exact
                        // slot-to-bit mapping.
                        if ((locLOA_RECSTRU.m_pflichtig & 0x08000000) != 0)
                        {
                            m_StatLohnArten[10] += locLOA_RECSTRU.key.ToString() + ", ";
                        }
                        if ((locLOA_RECSTRU.m_pflichtig & 0x00800000) != 0)
                        {
                            m_StatLohnArten[11] += locLOA_RECSTRU.key.ToString() + ", ";
                        }
                        if ((locLOA_RECSTRU.m_pflichtig & 0x10000000) != 0)
                        {
                            m_StatLohnArten[12] += locLOA_RECSTRU.key.ToString() + ", ";
                        }
                        if ((locLOA_RECSTRU.m_pflichtig & 0x20000000) != 0)
                        {
                            m_StatLohnArten[13] += locLOA_RECSTRU.key.ToString() + ", ";
                        }
                        if ((locLOA_RECSTRU.m_pflichtig & 0x40000000) != 0)
                        {
                            m_StatLohnArten[14] += locLOA_RECSTRU.key.ToString() + ", ";
                        }
                    }
                    while (ctree.WL_NextRecord(DB.LOAdataHandle, DataPtr) == 0);
                }
            }
            catch
            {
            }
            // Runs whether or not the scan threw. Freeing IntPtr.Zero is a no-op, so a failed
            // allocation does not break this call.
            Marshal.FreeCoTaskMem(DataPtr);
        }


        /// <summary>
        /// Must be called before DoStatisticSalaries. It resets the tag counter, loads the
        /// statistic person table, the position code table and the job table into memory, and
        /// builds the wage type slots.
        /// </summary>
        public void Init(DBclass DBIn, SalaryDeclarationType sdIn)
        {
            DB = DBIn;
            sd = sdIn;
            Total_StatisticSalaryTags = 0;
            DB.InitCtreeTable(frm_STA03_Table, @"pl_ST003.dat", typeof(CTStruct.STATISTIK_PERS_RECSTRU), FileDesc.EVariableRecType.None, 8000);
            DB.InitCtreeTable(frm_STA12_Table, @"pl_ST012.dat", typeof(CTStruct.BFSRECSTRU), FileDesc.EVariableRecType.None, 8000);
            DB.InitCtreeTable(frm_Berufe_Table, @"pl_00006.dat", typeof(CTStruct.tagMINRECSTRU), FileDesc.EVariableRecType.String, 8000);
            InitLohncodes();
        }

        /// <summary>
        /// Reads the entry/exit record for key through index 1. The 8-byte key buffer holds the int
        /// key at offset 0 and a zero Int16 at offset 4. If the read fails, a default struct comes
        /// back with eintritt and austritt both 0, so CountPeriods treats the person as having no
        /// entry date and no exit.
        /// </summary>
        private CTStruct.EINAUSTRITTRECSTRU GetEinAustritt(int key)
        {
            Type t = typeof(CTStruct.EINAUSTRITTRECSTRU);
            int DataSize = Marshal.SizeOf(t);
            CTStruct.EINAUSTRITTRECSTRU definition = new CTStruct.EINAUSTRITTRECSTRU();
            IntPtr DataPtr = IntPtr.Zero;
            IntPtr KeyPtr = IntPtr.Zero;

            DataPtr = Marshal.AllocCoTaskMem(DataSize);
            KeyPtr = Marshal.AllocCoTaskMem(8);
            Marshal.WriteInt32(KeyPtr, 0, key);
            Marshal.WriteInt16(KeyPtr, 4, 0);
            int retval = ctree.WL_GetRecord(DB.EAUSdataHandle, 1, KeyPtr, DataPtr);
            if (retval != 0)
            {
                definition.eintritt = 0;
            }
            else
            {
                definition = (CTStruct.EINAUSTRITTRECSTRU)Marshal.PtrToStructure(DataPtr, t);
            }
            Marshal.FreeCoTaskMem(DataPtr);
            Marshal.FreeCoTaskMem(KeyPtr);
            return definition;
        }




        /// <summary>
        /// Walks the linked list that starts at the row's l_einaustritt. The entry/exit record of
        /// each node becomes at most one period, clipped to the year m_ActualJear. Example for year
        /// 2023: entry 20230315 with austritt 0 gives von 20230315 and bis 20231231, while entry
        /// 20190101 with exit 20220630 is skipped unless it is the last node. Returns false if a
        /// list node cannot be read or no period was added.
        /// </summary>
        private bool CountPeriods(int row)
        {
            m_StatisticPeriods.Clear();

            // The row's id is given to the first node, and each later node gets one less, so
            // DoStatisticSalary can turn the difference back into a year offset.
            Int16 id = Convert.ToInt16(DB.frm_Person.m_dt.Rows[row]["id"].ToString());
            // One struct is reused for every node. Add copies it into the list, so fields that are
            // not reassigned keep the value from the previous node.
            StatisticPeriodType locStatisticPeriod = new StatisticPeriodType();
            int l_eint = Convert.ToInt32(DB.frm_Person.m_dt.Rows[row]["l_einaustritt"].ToString());
            CTStruct.tagLINKEDLISTRECSTRU locEintritt = new CTStruct.tagLINKEDLISTRECSTRU();

            do
            {
                // A node that fails to read aborts the whole row. Periods already added stay in
                // m_StatisticPeriods, but the false return stops DoStatisticSalaries from using
                // them.
                if (!DB.getLL(l_eint, ref locEintritt)) return false;
                CTStruct.EINAUSTRITTRECSTRU locEinaustritt = GetEinAustritt(locEintritt.target_key);

                // An austritt of 0 means the employment is still open, so the period runs to
                // December 31 of the current year.
                if (locEinaustritt.austritt == 0)
                {
                    locStatisticPeriod.bis = DB.m_ActualJear * 10000 + 1231;
                }
                else
                {
                    locStatisticPeriod.bis = locEinaustritt.austritt;
                }
                if (!(locEinaustritt.eintritt > DB.m_ActualJear * 10000 + 1231)) // eintritt - nicht im nachfolgenden Jahr
                {
                    string AplString;
                    // The exit falls on or after January 1, so the period overlaps the year. It
                    // starts at whichever is later, the entry date or January 1.
                    if (locStatisticPeriod.bis >= DB.m_ActualJear * 10000 + 101) // austritt - innerhalb Jahr
                    {
                        if (locEinaustritt.eintritt > DB.m_ActualJear * 10000 + 101)
                        {
                            locStatisticPeriod.von = locEinaustritt.eintritt;
                        }
                        else
                        {
                            locStatisticPeriod.von = DB.m_ActualJear * 10000 + 101;
                        }
                        locStatisticPeriod.id = id;
                        AplString = DB.WP.getAPLFeld(DB.frm_Person.m_dt.Rows[row]["key"].ToString(), "bezeichnung", locStatisticPeriod.von, locStatisticPeriod.bis);
                        // Falls back to the workplace lookup without a date range. Message 10501
                        // is raised only when that also yields nothing.
                        if (AplString == "")
                        {
                            AplString = DB.WP.getAPLFeld(DB.frm_Person.m_dt.Rows[row]["key"].ToString(), "bezeichnung", 0, 0);
                            if (AplString == "") DB.DoMessage(10501, new string[] { });
                        }
                        if (AplString != "") locStatisticPeriod.Arbeitsplatz = "#" + AplString;
                        m_StatisticPeriods.Add(locStatisticPeriod);
                    }
                    else if (locEintritt.next_key == 0 && DB.checkJahr(row))
                    {
                        // C# has no octal literals, so 0101 equals 101. Example: austritt 20221130
                        // gives von 20220101, which is raised to the entry date if the entry came
                        // later.
                        locStatisticPeriod.von = (locEinaustritt.austritt / 10000) * 10000 + 0101; // retourage - vorjahr
                        if (locStatisticPeriod.von < locEinaustritt.eintritt) locStatisticPeriod.von = locEinaustritt.eintritt;
                        locStatisticPeriod.bis = locEinaustritt.austritt;
                        locStatisticPeriod.id = id;
                        AplString = DB.WP.getAPLFeld(DB.frm_Person.m_dt.Rows[row]["key"].ToString(), "bezeichnung", 0, 0);
                        if (AplString == "") DB.DoMessage(10501, new string[] { });
                        else locStatisticPeriod.Arbeitsplatz = "#" + AplString;
                        m_StatisticPeriods.Add(locStatisticPeriod);
                    }
                }
                // Advances the id offset and the list pointer even when this node produced no
                // period, so ids stay tied to list position.
                id--;
                l_eint = locEintritt.next_key;
            }
            while (l_eint != 0);
            return (m_StatisticPeriods.Count > 0);
        }

        /// <summary>
        /// Fills one StatisticSalaryType for a period. Hours and lessons come from the two
        /// parameter codes, and the money amounts come from the wage type slots 2 to 14. Each
        /// amount is an October value from betrag[9] and/or a yearly total from Summe or SummeD. A
        /// field's Specified flag is set only when the value is non-zero, which makes XmlSerializer
        /// leave zero values out.
        /// </summary>
        public StatisticSalaryType DoStatisticSalary(int row, StatisticPeriodType period, Int16 MaxId)
        {
            Total_StatisticSalaryTags++;
            StatisticSalaryType locStatisticSalary = new StatisticSalaryType();
            locStatisticSalary.October = new MonthValuesType();
            locStatisticSalary.Period = new TimePeriodType();
            locStatisticSalary.Period.from = DB.getDatefromInt(period.von.ToString());
            locStatisticSalary.Period.until = DB.getDatefromInt(period.bis.ToString());
            locStatisticSalary.workplaceIDRef = period.Arbeitsplatz;

            // MaxId is the id of the first list node, so the first period reads booking year
            // offset "0" and the next "1". Example: MaxId 5 and period.id 4 give "1".
            string VerbYear = (MaxId - period.id).ToString() ;
            string strYearRowID = "";
            DBclass.Verbuchung locVerbuchung = new DBclass.Verbuchung();

            double dSalCode, locWert;
            // Example: a parameter value "100/2[5]" splits into {"100","2","5",""}. Part 0 is the
            // code passed to JahrGet, and because there are more than three parts, part 2 (5) is
            // parsed as an integer for getSALCode.
            char[] separator = new char[] { '/', '[', ']' };


            string[] LC_StundenLohn_ary = LC_StundenLohn.Split(separator);
            if (DB.JahrGet(row, LC_StundenLohn_ary[0], ref locVerbuchung, ref strYearRowID, VerbYear))
            {
                // The divisor defaults to 1.0, so the booked amount is used unchanged unless
                // getSALCode supplies a value.
                dSalCode = 1.0;
                if (LC_StundenLohn_ary.Length > 3)
                {
                    DB.getSALCode(row, Convert.ToInt32(LC_StundenLohn_ary[2]),
                       ref dSalCode, Convert.ToInt32(DB.frm_Person.m_dt.Rows[row]["l_salaer"].ToString()));
                }
                locWert = locVerbuchung.betrag[9] / dSalCode;
                // ToString("0.00") and Convert.ToDecimal both use the current culture, so the
                // round trip rounds to two decimals without changing the separator.
                locStatisticSalary.October.TotalHoursOfWork = Convert.ToDecimal(locWert.ToString("0.00"));
                if (locStatisticSalary.October.TotalHoursOfWork != 0) locStatisticSalary.October.TotalHoursOfWorkSpecified = true;

                locWert = locVerbuchung.SummeD() / dSalCode;
                locStatisticSalary.TotalHoursOfWork = Convert.ToDecimal(locWert.ToString("0.00"));
                if (locStatisticSalary.TotalHoursOfWork != 0) locStatisticSalary.TotalHoursOfWorkSpecified = true;

            }



            char[] separator1 = new char[] { '/', '[', ']' };
            string[] LC_LektionenLohn_ary = LC_LektionenLohn.Split(separator1);
            if (DB.JahrGet(row, LC_LektionenLohn_ary[0], ref locVerbuchung, ref strYearRowID, VerbYear))
            {
                dSalCode = 1.0;
                if (LC_LektionenLohn_ary.Length > 3)
                {
                    DB.getSALCode(row, Convert.ToInt32(LC_LektionenLohn_ary[2]),
                       ref dSalCode, Convert.ToInt32(DB.frm_Person.m_dt.Rows[row]["l_salaer"].ToString()));
                }
                // Convert.ToInt32 on a double rounds half to even, so 12.5 gives 12 and 13.5 gives
                // 14.
                int intWert = Convert.ToInt32(locVerbuchung.betrag[9] / dSalCode);
                locStatisticSalary.October.TotalLessonsOfWork = intWert.ToString();
                // A zero lesson count becomes an empty string instead of "0".
                if (locStatisticSalary.October.TotalLessonsOfWork == "0")
                    locStatisticSalary.October.TotalLessonsOfWork = "";

                intWert = Convert.ToInt32(locVerbuchung.SummeD() / dSalCode);
                locStatisticSalary.TotalLessonsOfWork = intWert.ToString();
                if (locStatisticSalary.TotalLessonsOfWork == "0") locStatisticSalary.TotalLessonsOfWork = "";
            }

            // Each block below passes the key list of one InitLohncodes slot to JahrGet. Slot 2
            // (bit 0x00008000) gives gross earnings, and the later slots follow the same pattern.
            if (DB.JahrGet(row, m_StatLohnArten[2], ref locVerbuchung, ref strYearRowID, VerbYear))
            {
                locStatisticSalary.October.GrossEarnings = Convert.ToDecimal(locVerbuchung.betrag[9].ToString("0.00"));
                if (locStatisticSalary.October.GrossEarnings != 0)
                {
                    locStatisticSalary.October.GrossEarningsSpecified = true;
                }
                locStatisticSalary.GrossEarnings = Convert.ToDecimal(locVerbuchung.Summe().ToString("0.00"));
                if (locStatisticSalary.GrossEarnings != 0) locStatisticSalary.GrossEarningsSpecified = true;
            }

            if (DB.JahrGet(row, m_StatLohnArten[3], ref locVerbuchung, ref strYearRowID, VerbYear))
            {
                locStatisticSalary.October.SocialContributions = Convert.ToDecimal(locVerbuchung.betrag[9].ToString("0.00"));
                if (locStatisticSalary.October.SocialContributions != 0) locStatisticSalary.October.SocialContributionsSpecified = true;
                locStatisticSalary.SocialContributions = Convert.ToDecimal(locVerbuchung.Summe().ToString("0.00"));
                if (locStatisticSalary.SocialContributions != 0) locStatisticSalary.SocialContributionsSpecified = true;
            }

            if (DB.JahrGet(row, m_StatLohnArten[4], ref locVerbuchung, ref strYearRowID, VerbYear))
            {
                locStatisticSalary.October.Allowances = Convert.ToDecimal(locVerbuchung.betrag[9].ToString("0.00"));
                if (locStatisticSalary.October.Allowances != 0) locStatisticSalary.October.AllowancesSpecified = true;
                locStatisticSalary.Allowances = Convert.ToDecimal(locVerbuchung.Summe().ToString("0.00"));
                if (locStatisticSalary.Allowances != 0) locStatisticSalary.AllowancesSpecified = true;
            }

            // Overtime, 13th-month earnings, sporadic benefits, fringe benefits, capital payment,
            // other benefits and purchase contributions set only a yearly total, with no October
            // value.
            if (DB.JahrGet(row, m_StatLohnArten[5], ref locVerbuchung, ref strYearRowID, VerbYear))
            {
                locStatisticSalary.Overtime = Convert.ToDecimal(locVerbuchung.Summe().ToString("0.00"));
                if (locStatisticSalary.Overtime != 0) locStatisticSalary.OvertimeSpecified = true;
            }

            if (DB.JahrGet(row, m_StatLohnArten[6], ref locVerbuchung, ref strYearRowID, VerbYear))
            {
                locStatisticSalary.Earnings13th = Convert.ToDecimal(locVerbuchung.Summe().ToString("0.00"));
                if (locStatisticSalary.Earnings13th != 0) locStatisticSalary.Earnings13thSpecified = true;
            }

            if (DB.JahrGet(row, m_StatLohnArten[7], ref locVerbuchung, ref strYearRowID, VerbYear))
            {
                locStatisticSalary.SporadicBenefits = Convert.ToDecimal(locVerbuchung.Summe().ToString("0.00"));
                if (locStatisticSalary.SporadicBenefits != 0) locStatisticSalary.SporadicBenefitsSpecified = true;
            }

            if (DB.JahrGet(row, m_StatLohnArten[8], ref locVerbuchung, ref strYearRowID, VerbYear))
            {
                locStatisticSalary.October.PaymentsByThird = Convert.ToDecimal(locVerbuchung.betrag[9].ToString("0.00"));
                if (locStatisticSalary.October.PaymentsByThird != 0) locStatisticSalary.October.PaymentsByThirdSpecified = true;
                locStatisticSalary.PaymentsByThird = Convert.ToDecimal(locVerbuchung.Summe().ToString("0.00"));
                if (locStatisticSalary.PaymentsByThird != 0) locStatisticSalary.PaymentsByThirdSpecified = true;
            }

            if (DB.JahrGet(row, m_StatLohnArten[9], ref locVerbuchung, ref strYearRowID, VerbYear))
            {
                locStatisticSalary.October.FamilyIncomeSupplement = Convert.ToDecimal(locVerbuchung.betrag[9].ToString("0.00"));
                if (locStatisticSalary.October.FamilyIncomeSupplement != 0) locStatisticSalary.October.FamilyIncomeSupplementSpecified = true;
                locStatisticSalary.FamilyIncomeSupplement = Convert.ToDecimal(locVerbuchung.Summe().ToString("0.00"));
                if (locStatisticSalary.FamilyIncomeSupplement != 0) locStatisticSalary.FamilyIncomeSupplementSpecified = true;
            }

            if (DB.JahrGet(row, m_StatLohnArten[10], ref locVerbuchung, ref strYearRowID, VerbYear))
            {
                locStatisticSalary.FringeBenefits = Convert.ToDecimal(locVerbuchung.Summe().ToString("0.00"));
                if (locStatisticSalary.FringeBenefits != 0) locStatisticSalary.FringeBenefitsSpecified = true;
            }

            if (DB.JahrGet(row, m_StatLohnArten[11], ref locVerbuchung, ref strYearRowID, VerbYear))
            {
                locStatisticSalary.CapitalPayment = Convert.ToDecimal(locVerbuchung.Summe().ToString("0.00"));
                if (locStatisticSalary.CapitalPayment != 0) locStatisticSalary.CapitalPaymentSpecified = true;
            }

            if (DB.JahrGet(row, m_StatLohnArten[12], ref locVerbuchung, ref strYearRowID, VerbYear))
            {
                locStatisticSalary.OtherBenefits = Convert.ToDecimal(locVerbuchung.Summe().ToString("0.00"));
                if (locStatisticSalary.OtherBenefits != 0) locStatisticSalary.OtherBenefitsSpecified = true;
            }

            if (DB.JahrGet(row, m_StatLohnArten[13], ref locVerbuchung, ref strYearRowID, VerbYear))
            {
                locStatisticSalary.October.BVGLPPRegularContribution = Convert.ToDecimal(locVerbuchung.betrag[9].ToString("0.00"));
                if (locStatisticSalary.October.BVGLPPRegularContribution != 0) locStatisticSalary.October.BVGLPPRegularContributionSpecified = true;
                locStatisticSalary.BVGLPPRegularContribution = Convert.ToDecimal(locVerbuchung.Summe().ToString("0.00"));
                if (locStatisticSalary.BVGLPPRegularContribution != 0) locStatisticSalary.BVGLPPRegularContributionSpecified = true;
            }

            if (DB.JahrGet(row, m_StatLohnArten[14], ref locVerbuchung, ref strYearRowID, VerbYear))
            {
                locStatisticSalary.BVGLPPPurchaseContribution = Convert.ToDecimal(locVerbuchung.Summe().ToString("0.00"));
                if (locStatisticSalary.BVGLPPPurchaseContribution != 0) locStatisticSalary.BVGLPPPurchaseContributionSpecified = true;
            }

            // Single quotes in the person key are doubled so the DataTable.Select expression stays
            // one string literal.
            string filter = "key ='" + DB.frm_Person.m_dt.Rows[row]["key"].ToString().Replace("'", "''") + "'";
            DataRow[] result = frm_STA03_Table.m_dt.Select(filter);
            // With no match, message 10502 is raised and the loop below does nothing, so
            // Education, Position and Contract keep their default values.
            if (result == null || result.Length <= 0)
            {
                DB.DoMessage(10502, new string[] { });
            }
            // If several rows matched, the last one would win, because each pass overwrites the
            // three fields.
            foreach (DataRow myrow in result) // only ONE row
            {
                // Education
                locStatisticSalary.Education = GetEducation(myrow["BIGA_Ausbildung"].ToString());
                locStatisticSalary.Position = GetPosition(myrow["BIGA_Berufl_Stell"].ToString());
                locStatisticSalary.Contract = GetContract(myrow["BIGA_Lohnform"].ToString());
            }
            locStatisticSalary.JobTitle = GetJob(row);



            // The October block is dropped when none of its six money amounts is non-zero, even if
            // October hours or lessons were set.
            if (!locStatisticSalary.October.GrossEarningsSpecified &&
                !locStatisticSalary.October.SocialContributionsSpecified &&
                !locStatisticSalary.October.PaymentsByThirdSpecified &&
                !locStatisticSalary.October.BVGLPPRegularContributionSpecified &&
                !locStatisticSalary.October.FamilyIncomeSupplementSpecified &&
                !locStatisticSalary.October.AllowancesSpecified )
            {
                locStatisticSalary.October = null;
            }
            else
            {
                // The activity rate comes from the salary code set in parameter 10002 and is
                // rounded to a whole number, so 80.4 becomes "80".
                dSalCode = 0;
                if (DB.getSALCode(row, DB.PR.getIntValue("10002"),
                   ref dSalCode, Convert.ToInt32(DB.frm_Person.m_dt.Rows[row]["l_salaer"].ToString()))) locStatisticSalary.October.ActivityRate = dSalCode.ToString("0");
            }

            // A period ending before October 1 has no October values. Example for year 2023: bis
            // 20230930 is less than 20231001, so October is removed.
            if (period.bis < DB.m_ActualJear * 10000 + 1001) locStatisticSalary.October = null;



            return locStatisticSalary;
        }

        /// <summary>
        /// Looks up a code in the position code table and returns its bfsnr minus one. Example:
        /// bfsnr 3 gives 2. A key with no match also returns 0, the same as bfsnr 1.
        /// </summary>
        public int GetId(string key)
        {
            string filter = "key ='" + (key ?? "").Replace("'", "''") + "'";
            DataRow[] result = frm_STA12_Table.m_dt.Select(filter);
            foreach (DataRow myrow in result) // only ONE row
            {
                return Convert.ToInt32(myrow["bfsnr"].ToString()) - 1;
            }

            return 0;
        }

        /// <summary>
        /// Shifts by one against the enum names: id 0 gives Item10, and ids 1 to 10 give Item0 to
        /// Item9. Any other id raises message 10503 and returns Item0.
        /// </summary>
        public EducationType GetEducation(string key)
        {
            switch (GetId(key))
            {
                case 0: return EducationType.Item10;
                case 1: return EducationType.Item0;
                case 2: return EducationType.Item1;
                case 3: return EducationType.Item2;
                case 4: return EducationType.Item3;
                case 5: return EducationType.Item4;
                case 6: return EducationType.Item5;
                case 7: return EducationType.Item6;
                case 8: return EducationType.Item7;
                case 9: return EducationType.Item8;
                case 10: return EducationType.Item9;
            }

            DB.DoMessage(10503, new string[] { key.ToString() });
            return EducationType.Item0;
        }

        /// <summary>
        /// Ids 0 to 4 map straight to Item0 to Item4. Any other id raises message 10504 and returns
        /// Item0.
        /// </summary>
        public PositionType GetPosition(string key)
        {
            switch (GetId(key))
            {
                case 0: return PositionType.Item0;
                case 1: return PositionType.Item1;
                case 2: return PositionType.Item2;
                case 3: return PositionType.Item3;
                case 4: return PositionType.Item4;
            }

            DB.DoMessage(10504, new string[] { key.ToString() });
            return PositionType.Item0;
        }

        /// <summary>
        /// Ids 0 to 7 give Item1 to Item8, and id 8 gives Item0. Any other id raises message 10505
        /// and returns Item0.
        /// </summary>
        public EmploymentContractType GetContract(string key)
        {
            switch (GetId(key))
            {
                case 0: return EmploymentContractType.Item1;
                case 1: return EmploymentContractType.Item2;
                case 2: return EmploymentContractType.Item3;
                case 3: return EmploymentContractType.Item4;
                case 4: return EmploymentContractType.Item5;
                case 5: return EmploymentContractType.Item6;
                case 6: return EmploymentContractType.Item7;
                case 7: return EmploymentContractType.Item8;
                case 8: return EmploymentContractType.Item0;
            }

            DB.DoMessage(10505, new string[] { key.ToString() });
            return EmploymentContractType.Item0;
        }

        /// <summary>
        /// Follows the row's l_funktion list node to its target key and returns the text of the
        /// first matching row in the job table. If the node cannot be read or no row matches, it
        /// raises message 10506 and returns an empty string.
        /// </summary>
        public string GetJob(int row)
        {
            CTStruct.tagLINKEDLISTRECSTRU locFu;
            locFu = new CTStruct.tagLINKEDLISTRECSTRU();
            int i = Convert.ToInt32(DB.frm_Person.m_dt.Rows[row]["l_funktion"].ToString());
            string tt = "";
            if (DB.getLL(i, ref locFu))
            {
                tt = "key ='" + locFu.target_key.ToString() + "'";
                DataRow[] result2 = frm_Berufe_Table.m_dt.Select(tt);
                if (result2 != null)
                {
                    if (result2.Length > 0)
                    {

                        DataRow myrow2 = result2[0];
                        return myrow2["_Variable Data_"].ToString();
                    }
                }

            }
            DB.DoMessage(10506, new string[] { });
            return "";
        }



        /// <summary>
        /// Entry point per employee row. It does nothing when CountPeriods finds no period, and
        /// otherwise replaces the StatisticSalaries array of the staff member at the same index as
        /// the person row.
        /// </summary>
        public void DoStatisticSalaries(int row)
        {
            if (!CountPeriods(row)) return;
            sd.Company.Staff[row].StatisticSalaries = new StatisticSalaryType[m_StatisticPeriods.Count];



            int i = 0;
            // The row's id equals the id CountPeriods gave to the first list node, so it serves as
            // MaxId for the year offset.
            Int16 id = Convert.ToInt16(DB.frm_Person.m_dt.Rows[row]["id"].ToString());
            foreach (StatisticPeriodType sp in m_StatisticPeriods)
            {
                // Elements are filled in list order, which is the order of the entry/exit linked
                // list.
                sd.Company.Staff[row].StatisticSalaries[i++] = DoStatisticSalary(row, sp, id);
            }
        }
    }
}
