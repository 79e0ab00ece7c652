/*
 * Builds the BVG/LPP parts of a salary declaration from c-tree tables. Init loads the person BVG
 * data, the insurance solutions and the person-to-solution links, and keeps the solutions with
 * insurance type '2'. DoBVGSalaries runs per staff row after Init: it flags which kept solutions
 * are linked to the person, then writes one salary item per flagged solution into
 * sd.Company.Staff[row] and adds to a running count. DoBVGInstitutions builds the insurer entry
 * carrying the "#BVG-LPP6" reference. DoBVGJobs adds one job entry per BVGLPP institution already
 * in DB._SalaryRequest.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Brirelio.Elm.Transmitter;

namespace WinLohnBrowser
{
    class BVG_Salary
    {
        private DBclass DB=null;
        private SalaryDeclarationType sd=null;
        /// <summary>
        /// Running count of salary items written by every DoBVGSalaries call; only Init resets it
        /// to zero.
        /// </summary>
        public uint m_Total_BVGSalaryTags;
        public DataForm frm_PersBVG = new DataForm();
        public DataForm frm_VersLoes = new DataForm();
        public DataForm frm_VersToPers = new DataForm();
        /// <summary>
        /// A class rather than a struct, so the loops below that copy a list entry into a local
        /// still change the entry in the list; useIt is scratch state for the person being
        /// processed.
        /// </summary>
        public class BVG_Solution
        {
            public string code;
            public string gruppe;
            public bool useIt;
        }
        public List<BVG_Solution> m_BVGSolutionList = new List<BVG_Solution>();

        /// <summary>
        /// Must run before the other methods, because DB and sd are only set here and DoBVGSalaries
        /// relies on the solution list built below.
        /// </summary>
        public void Init(DBclass DBIn, SalaryDeclarationType sdIn)
        {
            DB = DBIn; sd = sdIn; m_Total_BVGSalaryTags = 0;
            DB.InitCtreeTable(frm_PersBVG, "pl_bvgzpers.dat", typeof(CTStruct.BVG_BERECHPERS_RECSTRU), FileDesc.EVariableRecType.None, 8000);
            DB.InitCtreeTable(frm_VersLoes, "pl_versloes2.dat", typeof(CTStruct.VERSICHERUNGSLOESUNG_REC2), FileDesc.EVariableRecType.None, 8000);
            DB.InitCtreeTable(frm_VersToPers, "pl_VersLoesToPersonRec.dat", typeof(CTStruct.VERSLOESTOPERSON_RECSTRU), FileDesc.EVariableRecType.None, 8000);
            m_BVGSolutionList.Clear();
            string filter = "versicherung =\'2\'";
            DataRow[] Drow = frm_VersLoes.m_dt.Select(filter);
            foreach (DataRow dr in Drow)
            {
                // Solutions with person group "0" are never offered, so links to group "0" produce
                // no salary item.
                if (dr["persgruppe"].ToString() != "0")
                {
                    BVG_Solution solution = new BVG_Solution();
                    solution.code = dr["persgruppe"].ToString();
                    solution.gruppe = dr["beschreibung"].ToString();
                    m_BVGSolutionList.Add(solution);
                }
            }
        }
        /// <summary>
        /// Lohn is parsed with the current culture, which matches how DoBVGSalaries formats it. For
        /// example, 85000.0 becomes "85000.00" and then 85000.00m. A null code leaves BVGLPPCode
        /// unset.
        /// </summary>
        public BVGLPPSalaryType DoBVGSalary(int row, string Lohn,string code)
        {
            BVGLPPSalaryType Bvgsalary = new BVGLPPSalaryType();
            Bvgsalary.BVGLPPAnnualBasis = Convert.ToDecimal(Lohn);
            Bvgsalary.institutionIDRef = "#BVG-LPP6";
            Bvgsalary.BVGLPPCode = code;
            return Bvgsalary;
        }
        public void DoBVGSalaries(int row, bool Vorabgleich)
        {
            DataRow[] dRows = null;
            DB.getAllLohncodePeriode(ref dRows, DB.frm_Person.m_dt.Rows[row]["key"].ToString(), 5);

            double d_Lohn = 0.0;
            string filter = "perskey =\'" + DB.frm_Person.m_dt.Rows[row]["key"].ToString() + "\'";
            DataRow[] PersBVGRow = frm_PersBVG.m_dt.Select(filter);
            // With Vorabgleich true the release check is skipped and d_Lohn stays 0, so every item
            // carries a basis of 0.00. Otherwise a person with no BVG row, or whose istFreigegeben
            // is "0", gets no items.
            if (!Vorabgleich)
            {
                if (PersBVGRow.Length == 0 || PersBVGRow[0]["istFreigegeben"].ToString() == "0")
                    return;
                d_Lohn = Convert.ToDouble(PersBVGRow[0]["bvgBasisUebermittlung"].ToString());
            }

            // The list is shared across persons, so the previous person's flags must be cleared
            // first.
            foreach (BVG_Solution item in m_BVGSolutionList)
            {
                BVG_Solution sol = item;
                sol.useIt = false;
            }
            filter = "person =\'" + DB.frm_Person.m_dt.Rows[row]["key"].ToString() + "\'";
            DataRow[] PersBVGGruppeRow = frm_VersToPers.m_dt.Select(filter);
            uint BVGlasten = 0;
            // Counts distinct linked solutions. Links to groups "A", "A" and "B" give BVGlasten 2,
            // because the second "A" finds useIt already true. Groups that are not in the list are
            // ignored.
            foreach (DataRow dataRow in PersBVGGruppeRow)
            {
                string code = dataRow["persgruppe"].ToString();
                foreach (BVG_Solution item in m_BVGSolutionList)
                {
                    BVG_Solution sol = item;
                    if (sol.code == code)
                    {
                        if(!sol.useIt)
                            BVGlasten++;
                        sol.useIt = true;
                    }
                }
            }
            // With no match, the person's BVGLPPSalaries is left untouched.
            if (BVGlasten == 0)
                return;
            sd.Company.Staff[row].BVGLPPSalaries = new BVGLPPSalariesType();
            sd.Company.Staff[row].BVGLPPSalaries.Items = new BVGLPPSalaryType[BVGlasten];
            // The counter is reused as the write index. The array was sized to the number of
            // flagged solutions, so the index stays in range.
            BVGlasten = 0;
            foreach (BVG_Solution item in m_BVGSolutionList)
            {
                BVG_Solution sol = item;
                string code=null;
                // Only when elm_ohne_bvg_code is "0" does the item carry the solution code;
                // otherwise the code passed on is null.
                if (DB.frm_Person.m_dt.Rows[row]["elm_ohne_bvg_code"].ToString() == "0")
                    code = sol.code;
                if (sol.useIt)
                {
                    sd.Company.Staff[row].BVGLPPSalaries.Items[BVGlasten++] = DoBVGSalary(row, d_Lohn.ToString("0.00"), code);
                    m_Total_BVGSalaryTags++;
                }
            }
        }
        public BVGLPPCustomerIdentificationMultiType[] DoBVGInstitutions()
        {
            // Holds the first non-empty booking-circle name, or "" if every name is empty or the
            // table has no rows.
            string firmaText = "";
            {
                DataForm frmBuchren = new DataForm();
                DB.InitCtreeTable(frmBuchren, "pl_buchungskreise.dat", typeof(CTStruct.BUCHUNGSKREIS_RECSTRU), FileDesc.EVariableRecType.None, 8000);
                for (int i = 0; i < frmBuchren.m_dt.Rows.Count; ++i)
                {
                    firmaText = frmBuchren.m_dt.Rows[i]["bezeichnung"].ToString();
                    if (firmaText != "")
                    {
                        break;
                    }
                }
            }
            BVGLPPCustomerIdentificationMultiType[] bvgLineItems = null;
            { // for each line item
                // The result array has a single slot. Each row whose police equals the contract
                // number in the combo box overwrites slot 0, so the last match with a known
                // insurer wins. If no row matches, the array holds a null element.
                DataRow[] fRows = DB.frm_Vl2vr2.m_dt.Select("versicherung =\'2\'");
                if (fRows != null && fRows.Length > 0)
                {
                    bvgLineItems = new BVGLPPCustomerIdentificationMultiType[1];
                    for (int i = 0; i < fRows.Length; ++i)
                    {
                        if (fRows[i]["police"].ToString() == DB.DLG.GetComboBox_BvgVertragNrText())
                        {
                            string filter = "key =\'" + fRows[i]["versicherer"].ToString() + "\'";
                            DataRow[] vRow = DB.frm_Versicherer.m_dt.Select(filter);
                            if (vRow != null && vRow.Length > 0)
                            {
                                bvgLineItems[0] = new BVGLPPCustomerIdentificationMultiType();
                                bvgLineItems[0].ContractIdentity = fRows[i]["police"].ToString();
                                // BVG-Versicherer-Nr
                                bvgLineItems[0].InsuranceID = vRow[0]["nummer"].ToString();
                                // das intitutionID welches jetzt freigemacht wird
                                bvgLineItems[0].institutionID = "#BVG-LPP6";
                                // BVG-Kobuchungskreis im Versicherer
                                bvgLineItems[0].CustomerIdentity = vRow[0]["kundenNr"].ToString();
                                // SQL-table Versicherer "Name"
                                bvgLineItems[0].InsuranceCompanyName = vRow[0]["name"].ToString();
                                // bezeichnung aus pl_buchungskreise - table
                                bvgLineItems[0].PayrollUnit = firmaText;
                                //gultig ab (date):
                                bvgLineItems[0].GeneralValidAsOf = DB.m_BvgGeneralValidAsOf;
                            }
                            else
                            {
                                // The insurer key of this policy is missing from frm_Versicherer;
                                // a message is shown and slot 0 keeps whatever an earlier row put
                                // there.
                                DB.DoMessage(10202);
                            }
                        }
                    }
                }
            }
            return bvgLineItems;
        }
        public ControlsMultiType[] DoBVGJobs()
        {
            ControlsMultiType[] jobLineItems = null;
            if (DB._SalaryRequest.SalaryDeclaration != null
            && DB._SalaryRequest.SalaryDeclaration.Company != null
            && DB._SalaryRequest.SalaryDeclaration.Company.Institutions != null)
            { // for each institution (assuming institutions to be BVG)
                // Builds one job entry per BVGLPP institution, in the same order, each pointing at
                // that institution's ID. The result stays null when the declaration, company or
                // institutions are missing.
                jobLineItems = new ControlsMultiType[DB._SalaryRequest.SalaryDeclaration.Company.Institutions.BVGLPP.Length];
                for (int i = 0; i < jobLineItems.Length; ++i)
                {
                    jobLineItems[i] = new ControlsMultiType();
                    jobLineItems[i].institutionIDRef = DB._SalaryRequest.SalaryDeclaration.Company.Institutions.BVGLPP[i].institutionID;
                    jobLineItems[i].ProcessByDistributor = true;
                }
            }
            return jobLineItems;
        }
    }
}
