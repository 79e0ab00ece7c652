using System;
using System.Collections.Generic;
using System.Data;
using Brirelio.Elm.Transmitter;

namespace WinLohnBrowser
{
    /// <summary>
    /// Tax at source (QST) of the month DB.m_ActualMonth for the cantons selected in
    /// DB.m_SelQstKanton: one salary entry per person living in such a canton with tax-at-source
    /// bookings in the month, the month totals per canton and one institution per canton
    /// "#Kanton" + canton. Init must run before each declaration, because it resets the totals.
    /// </summary>
    class TaxAtSource
    {
        private DBclass DB = null;
        private SalaryDeclarationType sd = null;

        public uint Total_QSTSalaryTags;
        public string LC_QST_Lohn;
        public string LC_QST_Steuer;

        // Canton code -> taxable earning and tax at source of the month
        private Dictionary<string, decimal[]> m_Totals = new Dictionary<string, decimal[]>();
        // Person number and month -> status of the month's tax at source
        private Dictionary<string, char[]> m_Status = new Dictionary<string, char[]>();

        public void Init(DBclass DBIn, SalaryDeclarationType sdIn)
        {
            this.DB = DBIn;
            this.sd = sdIn;
            this.Total_QSTSalaryTags = 0;
            this.m_Totals.Clear();
            // The wage-type lists come from parameters 11501 (taxable earning) and 11502 (tax).
            this.LC_QST_Lohn = DB.PR.getValue("11501", "");
            this.LC_QST_Steuer = DB.PR.getValue("11502", "");
        }

        /// <summary>
        /// The canton the person lives in, as its two-letter code; "" when unknown.
        /// </summary>
        private string Wohnkanton(int row)
        {
            CTStruct.tagLINKEDLISTRECSTRU ll = new CTStruct.tagLINKEDLISTRECSTRU();
            string ort = "";
            CTStruct.PLZORTRECSTRU po = new CTStruct.PLZORTRECSTRU();
            if (!DB.getLL(Convert.ToInt32(DB.frm_Person.m_dt.Rows[row]["l_wohnort"].ToString()), ref ll)) return "";
            if (!DB.getPLZ(ll.target_key, ref ort, ref po)) return "";
            return DB.getKantonAndEx(po.kt).ToString();
        }

        public void DoTaxAtSource_Salaries(int row)
        {
            string kanton = Wohnkanton(row);
            if (Array.IndexOf(DB.m_SelQstKanton, kanton) < 0) return;

            DBclass.Verbuchung vSteuer = new DBclass.Verbuchung();
            if (!DB.JahrGet(row, LC_QST_Steuer, ref vSteuer)) return;
            decimal steuer = Convert.ToDecimal(DB.JahrSumme(ref vSteuer, DB.m_ActualMonth, DB.m_ActualMonth).ToString("0.00"));
            if (steuer == 0) return;

            DBclass.Verbuchung vLohn = new DBclass.Verbuchung();
            DB.JahrGet(row, LC_QST_Lohn, ref vLohn);
            decimal lohn = Convert.ToDecimal(DB.JahrSumme(ref vLohn, DB.m_ActualMonth, DB.m_ActualMonth).ToString("0.00"));

            Total_QSTSalaryTags++;
            sd.Company.Staff[row].TaxAtSourceSalaries = new TaxAtSourceSalaryType[1];
            sd.Company.Staff[row].TaxAtSourceSalaries[0] = new TaxAtSourceSalaryType();

            decimal[] total;
            if (!m_Totals.TryGetValue(kanton, out total)) m_Totals[kanton] = total = new decimal[2];
            total[0] += lohn;
            total[1] += steuer;
        }

        /// <summary>
        /// Month totals per selected canton; call this after all staff have been processed.
        /// </summary>
        public void DoTaxAtSourceTotals()
        {
            List<TaxAtSourceTotalsType> totals = new List<TaxAtSourceTotalsType>();
            foreach (string kanton in DB.m_SelQstKanton)
            {
                if (string.IsNullOrEmpty(kanton)) continue;
                decimal[] total;
                if (!m_Totals.TryGetValue(kanton, out total)) total = new decimal[2];
                TaxAtSourceTotalsType tot = new TaxAtSourceTotalsType();
                tot.institutionIDRef = "#Kanton" + kanton;
                tot.TotalMonth = new TaxAtSourceTotalsMonthType();
                tot.TotalMonth.CurrentMonth = String.Format("{0:0000}-{1:00}", DB.m_ActualJear, DB.m_ActualMonth);
                tot.TotalMonth.TotalTaxableEarning = total[0];
                tot.TotalMonth.TotalTaxAtSource = total[1];
                totals.Add(tot);
            }
            sd.Company.SalaryTotals.TaxAtSourceTotals = totals.ToArray();
        }

        /// <summary>
        /// One institution per selected canton; the customer number comes from the company's
        /// insurance row 40 + canton number when there is one.
        /// </summary>
        public TaxAtSourceCustomerIdentificationType[] DoQSTInstitutions()
        {
            List<TaxAtSourceCustomerIdentificationType> list = new List<TaxAtSourceCustomerIdentificationType>();
            foreach (string kanton in DB.m_SelQstKanton)
            {
                if (string.IsNullOrEmpty(kanton)) continue;
                TaxAtSourceCustomerIdentificationType inst = new TaxAtSourceCustomerIdentificationType();
                inst.institutionID = "#Kanton" + kanton;
                inst.CantonID = SalaryDeclaration.CastCantonAddressType(kanton);
                DataRow dr = DB.get_Vers2(40 + Array.IndexOf(DBclass.m_Kantone, kanton) + 1);
                if (dr != null)
                {
                    inst.CustomerIdentity = dr["kunden_nr"].ToString();
                    inst.PayrollUnit = dr["name"].ToString();
                }
                list.Add(inst);
            }
            return list.ToArray();
        }

        /// <summary>
        /// Marks the month's tax at source of a person as declared (status, e.g. 'L') and as
        /// handed over (transfer, e.g. 'G').
        /// </summary>
        public void SetQSTStatus(string pnr, int month, char status, char transfer)
        {
            m_Status[pnr + "/" + month] = new char[] { status, transfer };
        }
    }
}
