using System;
using Brirelio.Elm.Transmitter;
using System.Data;

namespace WinLohnBrowser
{
    /// <summary>
    /// The workplaces of the persons (pl_arbeitsplatz.dat): a person's workplace has a period
    /// von..bis (yyyymmdd, bis 0 = open).
    /// </summary>
    public class WP
    {
        private DBclass DB = null;
        private DataForm frm_APL = new DataForm();

        public WP(DBclass DBIn)
        {
            DB = DBIn;
        }

        /// <summary>
        /// Loads the workplaces for the declaration; they may have changed since the last run.
        /// </summary>
        public void DoWorkplace(SalaryDeclarationType sd, DBclass DBIn)
        {
            DB = DBIn;
            DB.InitCtreeTable(frm_APL, "pl_arbeitsplatz.dat", typeof(CTStruct.APLRECSTRU), FileDesc.EVariableRecType.None, 8000);
        }

        /// <summary>
        /// Field of the person's workplace that covers von..bis, or of the latest one when von and
        /// bis are 0; "" when there is none.
        /// </summary>
        public string getAPLFeld(string perskey, string field, long von, long bis)
        {
            int key;
            if (!int.TryParse(perskey, out key) || !frm_APL.m_dt.Columns.Contains(field)) return "";
            DataRow[] rows = frm_APL.m_dt.Select("perskey = " + key, "von");
            for (int i = rows.Length - 1; i >= 0; i--)
            {
                long aplVon = Convert.ToInt64(rows[i]["von"]);
                long aplBis = Convert.ToInt64(rows[i]["bis"]);
                if (von == 0 && bis == 0) return rows[i][field].ToString();
                if (aplVon <= von && (aplBis == 0 || aplBis >= bis)) return rows[i][field].ToString();
            }
            return "";
        }
    }
}
