/*
 * Builds the tax part of each staff member's salary declaration. For each person it picks a tax
 * header row, then fills either a tax salary or a tax annuity element from yearly wage-code sums,
 * and finishes a tax salary with remarks and charge rules from that header. Amounts come from
 * numbered boxes: the mapping table links each box number to wage codes, getZiffer sums those
 * codes for the person and caches the result in m_SummeZiffer, and gross and net are later added
 * up from that cache. Init must run first, because it binds the database object and the
 * declaration and sets up the three tables the lookups query. DoPeriod walks the person's chain of
 * entry/exit records to clip the reporting period to the current year.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using Brirelio.Elm.Transmitter;

namespace WinLohnBrowser
{
    class Tax_Salaries
    {
        private DBclass DB = null;
        private SalaryDeclarationType sd = null;

        /// <summary>
        /// Box-number-to-wage-code mapping; getZiffer selects its rows by feld_id and reads loa_key
        /// and text.
        /// </summary>
        public DataForm frm_NLA_Zuordnung = new DataForm();
        /// <summary>
        /// Tax header rows keyed by pkey, either the person key or '0' for the general row; read by
        /// getNLAH and DoNLAH.
        /// </summary>
        public DataForm frm_NLAH_Table = new DataForm();
        /// <summary>
        /// Rows keyed by the header key, holding four flags that DoNLAH compares with 1 to list
        /// reasons for staff shares without taxable income.
        /// </summary>
        public DataForm frm_NLAH1_Table = new DataForm();

        /// <summary>
        /// Incremented per person in DoTaxSalaries depending on which element Code_A selects; only
        /// Init resets them.
        /// </summary>
        public uint Total_TaxSalaryTags = 0;
        public uint Total_TaxAnnuityTags = 0;

        /// <summary>
        /// Last sum per box number, indexed by ziffer, so box numbers must stay below 20.
        /// DoTaxSalary and DoTaxAnnuity read their totals from here after filling the slots.
        /// </summary>
        public decimal[] m_SummeZiffer = new decimal[20];
        /// <summary>
        /// Set by DoTaxSalaries before DoNLAH runs; 0, 1 and 2 select the German, French and
        /// Italian reason texts.
        /// </summary>
        public Int64 m_Sprache = 0;

        /// <summary>
        /// Must be called before any other member; the counters are zeroed here, so calling it
        /// again starts a new count.
        /// </summary>
        public void Init(DBclass DBIn, SalaryDeclarationType sdIn)
        {
            this.DB = DBIn;
            this.sd = sdIn;

            this.Total_TaxSalaryTags = 0;
            this.Total_TaxAnnuityTags = 0;

            DB.InitCtreeTable(frm_NLA_Zuordnung, "pl_nla2.dat", typeof(CTStruct.NLA_ZUORD_RECSTRU2), FileDesc.EVariableRecType.None, 8000);
            DB.InitCtreeTable(frm_NLAH_Table, "pl_nlah.dat", typeof(CTStruct.NLA_HEADER_RECSTRU), FileDesc.EVariableRecType.None, 8000);
            DB.InitCtreeTable(frm_NLAH1_Table, "pl_noincsharereason.dat", typeof(CTStruct.SHARE_NOINCOME_REASON_RECSTRU), FileDesc.EVariableRecType.None, 8000);
        }

        /// <summary>
        /// Sums the whole year for a semicolon-separated list of wage codes. JahrGet also receives
        /// text by reference, so the caller's text may come back changed; when JahrGet reports
        /// false the sum is 0.
        /// </summary>
        private Decimal SummeLohncodes(int row, string Lohncodes, ref string text)
        {
            DBclass.Verbuchung vJahr = new DBclass.Verbuchung();
            if (DB.JahrGet(row, Lohncodes, ref vJahr, ref text, "*"))
            {
                return vJahr.Summe();
            }
            return 0;
        }

        /// <summary>
        /// Returns the first day of the first month with a non-zero amount, e.g. only betrag[2] set
        /// gives March 1 of the current year; with no such month it gives January 1.
        /// </summary>
        DateTime Von(DBclass.Verbuchung vJahr)
        {
            DateTime von = new DateTime(DB.m_ActualJear, 1, 1);
            for (int i = 0; i < 12; i++)
            {
                if (vJahr.betrag[i] != 0) return von.AddMonths(i);
            }
            return von;
        }

        /// <summary>
        /// Scans back from December for the last non-zero month and moves December 31 back by the
        /// difference; AddMonths clamps the day, so betrag[5] as the last non-zero month gives June
        /// 30.
        /// </summary>
        DateTime Bis(DBclass.Verbuchung vJahr)
        {
            DateTime bis = new DateTime(DB.m_ActualJear, 12, 31);
            for (int i = 11; i > 0; i--)
            {
                if (vJahr.betrag[i] != 0) return bis.AddMonths(i - 11);
            }
            return bis;
        }

        /// <summary>
        /// Appends every mapped loa_key plus ';' (rows 1000 and 1010 give "1000;1010;") and joins
        /// the row texts the same way, then stores the sum in m_SummeZiffer[ziffer] and returns it.
        /// A box number of 20 or more throws IndexOutOfRangeException at the store.
        /// </summary>
        public Decimal getZiffer(int row, int ziffer, ref string text)
        {
            string Lohncodes = "";
            // Cleared first so each call reports only this box's texts.
            text = "";

            string where = "feld_id ='" + ziffer.ToString() + "'";
            DataRow[] results = frm_NLA_Zuordnung.m_dt.Select(where);
            foreach (DataRow result in results)
            {
                Lohncodes = Lohncodes + result["loa_key"].ToString() + ";";
                text = text + result["text"].ToString() + ";";
            }
            m_SummeZiffer[ziffer] = SummeLohncodes(row, Lohncodes, ref text);
            return m_SummeZiffer[ziffer];
        }

        /// <summary>
        /// Reads boxes 13 to 18 and returns null when all six are zero, so no charges element is
        /// created. Boxes 14 and 17 get their own text variables because their texts go into
        /// Other.Text; the other boxes share text, which each call overwrites.
        /// </summary>
        public ChargesType DoSpesen(int row)
        {
            ChargesType aChargesType = null;
            string text = "";
            decimal travelFoodAccommodation = getZiffer(row, 13, ref text);
            string effectiveSum = "";
            decimal sum = getZiffer(row, 14, ref effectiveSum);
            decimal speRepresentation = getZiffer(row, 15, ref text);
            decimal speCar = getZiffer(row, 16, ref text);
            string speText = "";
            decimal speSum = getZiffer(row, 17, ref speText);
            decimal educationSum = getZiffer(row, 18, ref text);
            if (travelFoodAccommodation != 0 || sum != 0 || speRepresentation != 0|| speCar !=0 || speSum != 0 || educationSum != 0)
            {
                aChargesType = new ChargesType();
                // Effective exists when box 13 or 14 is non-zero; TravelFoodAccommodation is
                // always assigned but flagged as specified only when non-zero, and DoNLAH may
                // clear that flag again.
                if (travelFoodAccommodation != 0 || sum != 0)
                {
                    aChargesType.Effective = new EffectiveType();
                    aChargesType.Effective.TravelFoodAccommodation = travelFoodAccommodation;
                    if(travelFoodAccommodation != 0) aChargesType.Effective.TravelFoodAccommodationSpecified = true;
                    if (sum != 0)
                    {
                        aChargesType.Effective.Other = new SortSumOptionalType();
                        aChargesType.Effective.Other.Sum = sum;
                        aChargesType.Effective.Other.Text = effectiveSum;
                    }
                }
                // Box 18 is not part of this test, so an education amount alone yields charges
                // without a LumpSum part.
                if (speRepresentation != 0 || speCar != 0 || speSum != 0)
                {
                    aChargesType.LumpSum = new LumpSumType();
                    aChargesType.LumpSum.Representation = speRepresentation;
                    if (speRepresentation != 0) aChargesType.LumpSum.RepresentationSpecified = true;
                    aChargesType.LumpSum.Car = speCar;
                    if (speCar != 0) aChargesType.LumpSum.CarSpecified = true;
                    if(speSum != 0)
                    {
                        aChargesType.LumpSum.Other = new SortSumType();
                        aChargesType.LumpSum.Other.Sum = speSum;
                        aChargesType.LumpSum.Other.Text = speText;
                    }
                }
                if (educationSum != 0)
                {
                    aChargesType.Education = educationSum;
                    aChargesType.EducationSpecified = true;
                }
            }
            return aChargesType;
        }

        /// <summary>
        /// Boxes 1 to 3; returns null when all three are zero. Box 3 is read last, so text holds
        /// its description when it goes into Other.Text.
        /// </summary>
        public FringeBenefitsType DoNebenleistungen(int row)
        {
            FringeBenefitsType aFringeBenefitsType = new FringeBenefitsType();
            decimal temp = 0;
            string text = "";
            Boolean result = false;
            // The assignment inside the condition stores box 1 even when it is zero; only the
            // Specified flag and the result depend on the value.
            if ((aFringeBenefitsType.FoodLodging = getZiffer(row, 1, ref text)) != 0)
            {
                aFringeBenefitsType.FoodLodgingSpecified = true;
                result = true;
            }
            if ((temp = getZiffer(row, 2, ref text)) != 0)
            {
                aFringeBenefitsType.CompanyCar = temp;
                aFringeBenefitsType.CompanyCarSpecified = true;
                result = true;
            }
            if ((temp = getZiffer(row, 3, ref text)) != 0)
            {
                aFringeBenefitsType.Other = new SortSumType();
                aFringeBenefitsType.Other.Sum = temp;
                aFringeBenefitsType.Other.Text = text;
                result = true;
            }
            if (result) return aFringeBenefitsType; else return null;
        }

        /// <summary>
        /// Returns null without reading any box when the person's period is not in the current
        /// year. Otherwise it fills boxes 0 to 12 and derives gross and net from the cache, so the
        /// calls for boxes 0 to 8, including those inside DoNebenleistungen, must stay before the
        /// gross sum.
        /// </summary>
        public TaxSalaryType DoTaxSalary(int row)
        {
            TaxSalaryType aTaxSalary = new TaxSalaryType();
            string text = "";

            decimal temp = 0; int i;
            decimal AHVValBU, BVGRegular, BVGPurchase;

            if ((aTaxSalary.Period = DoPeriod(row)) == null) return null;

            // Clears the cache so no sum from the previous person stays in a slot.
            for (i = 0; i < m_SummeZiffer.Length; i++) m_SummeZiffer[i] = 0M;
            // Rounded to two places by formatting with "0.00" and parsing back, e.g. 4512.346
            // becomes 4512.35; the cache slot keeps the unrounded value that the gross sum uses.
            aTaxSalary.Income = Convert.ToDecimal(getZiffer(row, 0, ref text).ToString("0.00"));
            aTaxSalary.IncomeSpecified = true;
            aTaxSalary.FringeBenefits = DoNebenleistungen(row);
            if ((temp = getZiffer(row, 4, ref text)) != 0)
            {
                aTaxSalary.SporadicBenefits = new SortSumType();
                aTaxSalary.SporadicBenefits.Sum = temp;
                aTaxSalary.SporadicBenefits.Text = text;
            }
            if ((temp = getZiffer(row, 5, ref text)) != 0)
            {
                aTaxSalary.CapitalPayment = new SortSumType();
                aTaxSalary.CapitalPayment.Sum = temp;
                aTaxSalary.CapitalPayment.Text = text;
            }
            if ((temp = getZiffer(row, 6, ref text)) != 0)
            {
                aTaxSalary.OwnershipRight = temp;
                aTaxSalary.OwnershipRightSpecified = true;
            }
            if ((temp = getZiffer(row, 7, ref text)) != 0)
            {
                aTaxSalary.BoardOfDirectorsRemuneration = temp;
                aTaxSalary.BoardOfDirectorsRemunerationSpecified = true;
            }
            if ((temp =  getZiffer(row, 8, ref text)) != 0)
            {
                aTaxSalary.OtherBenefits = new SortSumType();
                aTaxSalary.OtherBenefits.Sum = temp;
                aTaxSalary.OtherBenefits.Text = text;
            }
            // Boxes 9 to 12 are negated, so a contribution booked as -3000 is reported as 3000.
            AHVValBU = - getZiffer(row, 9, ref text);
            aTaxSalary.AHVALVNBUVAVSACAANPContribution = AHVValBU;
            if (AHVValBU != 0) aTaxSalary.AHVALVNBUVAVSACAANPContributionSpecified = true;

            BVGRegular = - getZiffer(row, 10, ref text);
            BVGPurchase = - getZiffer(row, 11, ref text);
            if (BVGRegular != 0 || BVGPurchase != 0)
            {
                aTaxSalary.BVGLPPContribution = new TaxBVGLPPContributionType();
                aTaxSalary.BVGLPPContribution.Regular = BVGRegular;
                if (BVGRegular != 0) aTaxSalary.BVGLPPContribution.RegularSpecified = true;
                aTaxSalary.BVGLPPContribution.Purchase = BVGPurchase;
                if (BVGPurchase != 0) aTaxSalary.BVGLPPContribution.PurchaseSpecified = true;
            }


            temp = 0;
            // Gross is the sum of slots 0 to 8. Net subtracts the negated contributions, e.g.
            // gross 60000 with box 9 at -3000 and boxes 10 and 11 at zero gives net 57000.
            for (i = 0; i < 9; i++) temp = temp + m_SummeZiffer[i];
            aTaxSalary.GrossIncome = Convert.ToDecimal(temp.ToString("0.00"));
            aTaxSalary.NetIncome = temp - (AHVValBU + BVGRegular + BVGPurchase);
            aTaxSalary.NetIncome = Convert.ToDecimal(aTaxSalary.NetIncome.ToString("0.00"));
            aTaxSalary.DeductionAtSource = - getZiffer(row, 12, ref text);
            if (aTaxSalary.DeductionAtSource != 0) aTaxSalary.DeductionAtSourceSpecified = true;
            // DoNLAH later reads Charges and DeductionAtSourceSpecified, so it has to run after
            // this method.
            aTaxSalary.Charges = DoSpesen(row);
            return aTaxSalary;
        }

        /// <summary>
        /// Same period check as DoTaxSalary, then fills boxes 0 to 11 without clearing the cache
        /// first; every slot read here is overwritten by those calls. Unlike DoTaxSalary, boxes 9
        /// to 11 are added with their booked sign, so gross 20000 with box 9 at -1000 gives net
        /// 19000. Income is taken unrounded.
        /// </summary>
        public TaxAnnuityType DoTaxAnnuity(int row)
        {
            TaxAnnuityType aTaxAnnuity = new TaxAnnuityType();
            string text = "";

            int i;
            decimal Gross;

            if ((aTaxAnnuity.Period = DoPeriod(row)) == null) return null;
            for (i = 0; i < 12; i++) getZiffer(row, i, ref text);
            aTaxAnnuity.Income = m_SummeZiffer[0];
            
            Gross = 0;
            for (i = 0; i < 9; i++) Gross = Gross + m_SummeZiffer[i];
            aTaxAnnuity.GrossIncome = Convert.ToDecimal(Gross.ToString("0.00"));
            aTaxAnnuity.NetIncome = Gross + m_SummeZiffer[9] + m_SummeZiffer[10] + m_SummeZiffer[11];
            aTaxAnnuity.NetIncome = Convert.ToDecimal(aTaxAnnuity.NetIncome.ToString("0.00"));

            return aTaxAnnuity;
        }

        /// <summary>
        /// Returns the header row for the person at row, or the general row with pkey '0' when the
        /// person has none. With neither it shows message 10601 and returns null, and DoTaxSalaries
        /// then leaves the tax part empty.
        /// </summary>
        public DataRow getNLAH(int row)
        {
            string where = "pkey ='" + DB.frm_Person.m_dt.Rows[row]["key"].ToString() + "'";
            DataRow[] results = frm_NLAH_Table.m_dt.Select(where);
            if (results.Length > 0)
            {
                return results[0];
            }
            else
            {
                results = frm_NLAH_Table.m_dt.Select("pkey ='0'"); // Hole allgemeinen Eintrag
                if (results.Length > 0)
                {
                    return results[0];
                }
                else
                {
                    DB.DoMessage(10601);
                }
            }
            return null;
        }

        /// <summary>
        /// Copies header settings onto an already built tax salary: fringe-benefit codes, a charges
        /// rule, standard remarks and free text. StandardRemark is created by whichever block first
        /// needs it. Convert.ToInt16 and Convert.ToDecimal throw FormatException on non-numeric
        /// fields, e.g. an empty spesen_Kt.
        /// </summary>
        public void DoNLAH(DataRow NLAH, ref TaxSalaryType TaxSalary)
        {
            int spesen_Kt = 0;

            TaxSalary.OtherFringeBenefits = NLAH["OtherFringeBenefits"].ToString();
            if (NLAH["Code_G"].ToString() == "1") TaxSalary.CanteenLunchCheck = new EmptyType1();
            if (NLAH["Code_F"].ToString() == "1") TaxSalary.FreeTransport = new EmptyType1();
            spesen_Kt = Convert.ToInt16(NLAH["spesen_Kt"].ToString());

            // This flag takes precedence over a canton grant: when it is set, ChargesRule.Item
            // becomes the empty marker and spesen_Kt is not checked.
            if (NLAH["Rz52einhalten"].ToString() == "1") // Spesenregelung nach Rz 52
            {
                if (TaxSalary.Charges != null)
                    if (TaxSalary.Charges.Effective != null)
                        TaxSalary.Charges.Effective.TravelFoodAccommodationSpecified = false; // An dieser Stelle können die Spesen nicht genutzt werden
                if (TaxSalary.ChargesRule == null) TaxSalary.ChargesRule = new ChargesRuleType();
                TaxSalary.ChargesRule.Item = new EmptyType1();
            }
            else if (spesen_Kt > 0)
            {
                // A positive canton number yields a grant with the approval date from spesen_Datum
                // and the canton from getKantonAndEx. Both branches clear the effective travel
                // flag set in DoSpesen.
                if (TaxSalary.ChargesRule == null) TaxSalary.ChargesRule = new ChargesRuleType();
                GrantType aGrantType = new GrantType();
                aGrantType.Allowed = DB.getDatefromInt(NLAH["spesen_Datum"].ToString());
                aGrantType.Canton = DB.getKantonAndEx(spesen_Kt);
                TaxSalary.ChargesRule.Item = aGrantType;
                if (TaxSalary.Charges != null)
                    if (TaxSalary.Charges.Effective != null)
                        TaxSalary.Charges.Effective.TravelFoodAccommodationSpecified = false; // An dieser Stelle können die Spesen nicht genutzt werden
            }

            // spesen_Kt is reused for the canton of each further grant; 0 or a negative value
            // means no grant.
            spesen_Kt = Convert.ToInt16(NLAH["PrivatePartCompanyCar_Kt"].ToString());
            if (spesen_Kt > 0)
            {
                if (TaxSalary.StandardRemark == null) TaxSalary.StandardRemark = new StandardRemarkType();
                GrantType aGrantType = new GrantType();
                aGrantType.Allowed = DB.getDatefromInt(NLAH["PrivatePartCompanyCar_Datum"].ToString());
                aGrantType.Canton = DB.getKantonAndEx(spesen_Kt);
                TaxSalary.StandardRemark.PrivatePartCompanyCar = aGrantType;
            }

            if (NLAH["CompanyCarClarify"].ToString() == "1")
            {
                if (TaxSalary.StandardRemark == null) TaxSalary.StandardRemark = new StandardRemarkType();
                TaxSalary.StandardRemark.CompanyCarClarify = new EmptyType1();
            }
            if (NLAH["Auto08Proz"].ToString() == "1")
            {
                if (TaxSalary.StandardRemark == null) TaxSalary.StandardRemark = new StandardRemarkType();
                TaxSalary.StandardRemark.MinimalEmployeeCarPartPercentage = new EmptyType1();
            }
            if (NLAH["StaffShareThirdCompany"].ToString() != "")
            {
                if (TaxSalary.StandardRemark == null) TaxSalary.StandardRemark = new StandardRemarkType();
                TaxSalary.StandardRemark.StaffShareThirdCompany = NLAH["StaffShareThirdCompany"].ToString();
            }

            // Child allowances and relocation costs are stored rounded to two places; a zero value
            // adds no remark.
            decimal kinderzulagen = Convert.ToDecimal(NLAH["Kinderzulagen"].ToString());
            if (kinderzulagen != 0)
            {
                if (TaxSalary.StandardRemark == null) TaxSalary.StandardRemark = new StandardRemarkType();
                TaxSalary.StandardRemark.ChildAllowancePerAHVAVS = new ChildAllowancePerAHVAVSType();
                TaxSalary.StandardRemark.ChildAllowancePerAHVAVS.FamilyIncome = Convert.ToDecimal(kinderzulagen.ToString("0.00"));
                TaxSalary.StandardRemark.ChildAllowancePerAHVAVS.FamilyIncomeSpecified = true;
            }

            decimal relocationCost = Convert.ToDecimal(NLAH["RelocationCosts"].ToString());
            if (relocationCost != 0)
            {
                if (TaxSalary.StandardRemark == null) TaxSalary.StandardRemark = new StandardRemarkType();
                TaxSalary.StandardRemark.RelocationCosts = Convert.ToDecimal(relocationCost.ToString("0.00"));
                TaxSalary.StandardRemark.RelocationCostsSpecified = true;
            }

            spesen_Kt = Convert.ToInt16(NLAH["StaffShareMarketValue_Kt"].ToString());
            if (spesen_Kt > 0)
            {
                if (TaxSalary.StandardRemark == null) TaxSalary.StandardRemark = new StandardRemarkType();
                GrantType aGrantType = new GrantType();
                aGrantType.Allowed = DB.getDatefromInt(NLAH["StaffShareMarketValue_Datum"].ToString());
                aGrantType.Canton = DB.getKantonAndEx(spesen_Kt);
                TaxSalary.StandardRemark.StaffShareMarketValue = aGrantType;
            }

            // Any m_Sprache other than 0, 1 or 2 leaves the entries null, and appending null adds
            // nothing, so no reason text results.
            string[] StaffShareNoIncomeReasons = new string[4];
            switch (m_Sprache)
            {
                case 0:
                    StaffShareNoIncomeReasons[0] = "Anwartschaftliche Optionen (Rückgabeverpflichtung)";
                    StaffShareNoIncomeReasons[1] = "Veräusserungssperre mehr als 10 Jahre";
                    StaffShareNoIncomeReasons[2] = "Bei der Ausgabe nicht bewertbare Optionen";
                    StaffShareNoIncomeReasons[3] = "Nicht börsenkotierte oder gesperrte Mitarbeiteroptionen";
                    break;
                case 1:
                    StaffShareNoIncomeReasons[0] = "Options en expectative (obligation de restitution)";
                    StaffShareNoIncomeReasons[1] = "Interdiction d’aliénation de plus de 10 ans";
                    StaffShareNoIncomeReasons[2] = "Options non évaluables objectivement à l’émission";
                    StaffShareNoIncomeReasons[3] = "Options de collaborateurs non cotées en Bourse ou bloquées";
                    break;
                case 2:
                    StaffShareNoIncomeReasons[0] = "Diritti in aspettativa (Opzioni, azioni ecc.)";
                    StaffShareNoIncomeReasons[1] = "Interdizione d’alienazione di più di 10 anni";
                    StaffShareNoIncomeReasons[2] = "Opzioni non valutabili all’emissione";
                    StaffShareNoIncomeReasons[3] = "Opzioni di dipendenti non quotate in borsa o bloccate";
                    break;
            }

            string StaffShareWithoutTaxableIncome = "";
            // Found by the header key, not the person key. Each flag equal to 1 appends its text,
            // separated by ", ", so the first and third flags give reason 0 followed by reason 2.
            string where = "key ='" + NLAH["key"].ToString() + "'";
            DataRow[] results = frm_NLAH1_Table.m_dt.Select(where);
            if (results.Length > 0)
            {
                if (Convert.ToInt16(results[0]["AnwartschaftlicheRechte"].ToString()) == 1)
                {
                    StaffShareWithoutTaxableIncome += StaffShareNoIncomeReasons[0];
                }
                if (Convert.ToInt16(results[0]["Verausserungssperre"].ToString()) == 1)
                {
                    if (StaffShareWithoutTaxableIncome.Length > 0) StaffShareWithoutTaxableIncome += ", ";
                    StaffShareWithoutTaxableIncome += StaffShareNoIncomeReasons[1];
                }
                if (Convert.ToInt16(results[0]["NichtBewertbareOptionen"].ToString()) == 1)
                {
                    if (StaffShareWithoutTaxableIncome.Length > 0) StaffShareWithoutTaxableIncome += ", ";
                    StaffShareWithoutTaxableIncome += StaffShareNoIncomeReasons[2];
                }
                if (Convert.ToInt16(results[0]["GesperrteMitarbeiteroptionen"].ToString()) == 1)
                {
                    if (StaffShareWithoutTaxableIncome.Length > 0) StaffShareWithoutTaxableIncome += ", ";
                    StaffShareWithoutTaxableIncome += StaffShareNoIncomeReasons[3];
                }
            }

            if (StaffShareWithoutTaxableIncome.Length > 0)
            {
                if (TaxSalary.StandardRemark == null) TaxSalary.StandardRemark = new StandardRemarkType();
                TaxSalary.StandardRemark.StaffShareWithoutTaxableIncome = StaffShareWithoutTaxableIncome;
            }

            // Depends on DoTaxSalary having set DeductionAtSourceSpecified for a non-zero box 12.
            if (TaxSalary.DeductionAtSourceSpecified)
            {
                if (TaxSalary.StandardRemark == null) TaxSalary.StandardRemark = new StandardRemarkType();
                TaxSalary.StandardRemark.TaxAtSourcePeriodForObjection = new EmptyType1();
            }

            if (NLAH["Bemerkungen"].ToString() != "") TaxSalary.Remark = NLAH["Bemerkungen"].ToString();
        }

        /// <summary>
        /// Reads one entry/exit record through the c-tree API. The 8-byte key buffer holds the int
        /// key at offset 0 and a zero 16-bit value at offset 4, and the record is copied from
        /// unmanaged memory into the struct. A non-zero return from WL_GetRecord yields a default
        /// struct with eintritt 0. Both buffers are freed before returning.
        /// </summary>
        private CTStruct.EINAUSTRITTRECSTRU GetEinAustritt(int key)
        {
            Type type = typeof(CTStruct.EINAUSTRITTRECSTRU);

            int recLen = Marshal.SizeOf(type);
            CTStruct.EINAUSTRITTRECSTRU recbuf = new CTStruct.EINAUSTRITTRECSTRU();

            IntPtr precbuf = IntPtr.Zero;
            IntPtr precbufkey = IntPtr.Zero;

            precbuf = Marshal.AllocCoTaskMem(recLen);
            precbufkey = Marshal.AllocCoTaskMem(8);

            Marshal.WriteInt32(precbufkey, 0, key);
            Marshal.WriteInt16(precbufkey, 4, 0);

            if (ctree.WL_GetRecord(DB.EAUSdataHandle, 1, precbufkey, precbuf) != 0)
            {
                recbuf.eintritt = 0; // Fehler
            }
            else
            {
                recbuf = (CTStruct.EINAUSTRITTRECSTRU)Marshal.PtrToStructure(precbuf, type);
            }

            Marshal.FreeCoTaskMem(precbuf);
            Marshal.FreeCoTaskMem(precbufkey);
            
            return recbuf;
        }

        /// <summary>
        /// Works on yyyymmdd integers. Starting from the person's l_einaustritt key, it follows
        /// next_key through the linked list, reads each node's entry/exit record, and keeps the
        /// earliest entry as from and a matching exit as until. Returns null when the year check or
        /// a list read fails.
        /// </summary>
        TimePeriodType DoPeriod(int row)
        {
            // Check das wirklich innerhalb des Jahres ist
            if (!DB.checkJahr(row)) return null;
            TimePeriodType Period = new TimePeriodType();

            int l_EinAustrittKey = Convert.ToInt32(DB.frm_Person.m_dt.Rows[row]["l_einaustritt"].ToString());

            CTStruct.tagLINKEDLISTRECSTRU LLRECSTRU = new CTStruct.tagLINKEDLISTRECSTRU();

            // 0101 is the decimal literal 101 in C#, so year * 10000 + 0101 is January 1 as
            // yyyymmdd. The start values are the extremes of the year, so any qualifying record
            // moves them.
            int prevDatumVon = DB.m_ActualJear * 10000 + 1231;
            int prevDatumBis = DB.m_ActualJear * 10000 + 0101;
            do
            {
                if (!DB.getLL(l_EinAustrittKey, ref LLRECSTRU)) // Hole Schlüssel aus der Linkedlist für den EAUS Eintrag Ich habe nur eine Verknüpfung der staff recstru auf eine Stelle in der Linkedlist
                {
                    return null;
                }

                CTStruct.EINAUSTRITTRECSTRU einaus = GetEinAustritt(LLRECSTRU.target_key);
                // The last node counts if it starts before December 31; an exit of 0 means the
                // person is still employed and sets until to December 31.
                if (LLRECSTRU.next_key == 0)
                {
                    if (einaus.eintritt < DB.m_ActualJear * 10000 + 1231)
                    {
                        if (einaus.eintritt < prevDatumVon)
                            prevDatumVon = einaus.eintritt;
                        if (einaus.austritt == 0)
                            prevDatumBis = DB.m_ActualJear * 10000 + 1231;
                        else
                            prevDatumBis = einaus.austritt;
                    }
                }
                else
                {
                    // Earlier nodes count only if they end after January 1 and start before the
                    // current from value.
                    if (einaus.austritt > DB.m_ActualJear * 10000 + 0101 && einaus.eintritt < prevDatumVon)
                    {
                        prevDatumVon = einaus.eintritt;
                        if (einaus.austritt > prevDatumBis)
                            prevDatumBis = einaus.austritt;
                    }
                }
                l_EinAustrittKey = LLRECSTRU.next_key;
                
            } while (l_EinAustrittKey != 0);

            // Clamps to the year: until is at most December 31, and from is at least January 1 of
            // until's year. An entry two years back with austritt 0 therefore gives January 1 to
            // December 31.
            if (prevDatumBis > DB.m_ActualJear * 10000 + 1231) prevDatumBis = DB.m_ActualJear * 10000 + 1231;
            if (prevDatumVon < prevDatumBis / 10000 * 10000 + 0101) prevDatumVon = prevDatumBis / 10000 * 10000 + 0101;
            Period.from = DB.getDatefromInt(prevDatumVon.ToString());
            Period.until = DB.getDatefromInt(prevDatumBis.ToString());
            return Period;
        }

        /// <summary>
        /// Entry point per person. The language must be read before DoNLAH, which picks reason
        /// texts by m_Sprache. TaxSalaries is always created and stays empty when there is no
        /// header row.
        /// </summary>
        public void DoTaxSalaries(int row)
        {
            DataRow nla = getNLAH(row);

            DB.getLohnCode(row, 0, ref m_Sprache); // Sprache für NLAH1 Daten

            sd.Company.Staff[row].TaxSalaries = new TaxSalariesType();

            if (nla != null)
            {
                // Code_A "1" selects a tax salary and any other value selects a tax annuity. The
                // counter grows even when DoTaxSalary or DoTaxAnnuity returns null; DoNLAH
                // receives the array element by reference and runs only for a built salary.
                if (nla["Code_A"].ToString() == "1")
                {
                    Total_TaxSalaryTags++;
                    sd.Company.Staff[row].TaxSalaries.TaxSalary = new TaxSalaryType[1];
                    if ((sd.Company.Staff[row].TaxSalaries.TaxSalary[0] = DoTaxSalary(row)) != null)
                        DoNLAH(nla, ref sd.Company.Staff[row].TaxSalaries.TaxSalary[0]);
                }
                else
                {
                    Total_TaxAnnuityTags++;
                    sd.Company.Staff[row].TaxSalaries.TaxAnnuity = new TaxAnnuityType[1];
                    sd.Company.Staff[row].TaxSalaries.TaxAnnuity[0] = DoTaxAnnuity(row);
                }
            }
        }
    }
}
