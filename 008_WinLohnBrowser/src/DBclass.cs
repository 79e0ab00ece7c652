using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brirelio.Elm.Transmitter;

namespace WinLohnBrowser
{
    /// <summary>
    /// The payroll database of one tenant (Program.m_MandantDir): loads the data files through
    /// WinLohnDB into DataTables and answers the lookups of the ELM classes. It also holds the
    /// state of the declaration run and the objects of the ELM module.
    /// </summary>
    public class DBclass
    {
        public const string NamespaceURI_Declaration = "http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration";
        public const string NamespaceURI_DeclarationContainer = "http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer";
        public const string NamespaceURI_DeclarationServiceTypes = "http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes";

        public enum Severity { ok, warning, error };

        public delegate void ErrorEventHandler(ErrorEventArgs e);
        public event ErrorEventHandler ErrorEvent;

        /// <summary>
        /// Twelve monthly amounts of a wage-type selection, index 0 = January.
        /// </summary>
        public class Verbuchung
        {
            public double[] betrag = new double[12];

            public decimal Summe()
            {
                return Convert.ToDecimal(SummeD().ToString("0.00"));
            }

            public double SummeD()
            {
                double s = 0;
                foreach (double b in betrag) s += b;
                return s;
            }
        }

        // Declaration run
        public int m_ActualJear = DateTime.Now.Year - 1;
        public int m_ActualMonth = 12;
        public DateTime m_vonDatum;
        public DateTime m_bisDatum;
        public DateTime m_BvgGeneralValidAsOf;
        public bool m_DoAHV, m_DoAHV_EMA, m_DoUVG, m_DoUVGZ, m_DoKTG, m_DoFAK, m_DoBVG, m_DoBVG_EMA;
        public bool m_DoTax, m_DoStatistik, m_DoQST, m_DoStop;
        public string[] m_SelQstKanton = new string[0];
        public string m_ErsatzmeldungID = "";
        public int MessageCount = 0;
        public DataGridViewRow GR = null;
        public DeclareSalaryRequest _SalaryRequest = null;
        public SynchronizeContractRequest _ContractRequest = null;

        // ELM module
        public SalaryDeclaration SD = null;
        public ELM_Administration Admin = null;
        public ELM_Transmitter Transm = null;
        public ELMFilter DLG = null;
        public Verwalten VW = null;
        public PR PR = null;
        public WP WP = null;

        // Data files
        public DataForm frm_Person = new DataForm();
        public DataForm frm_PersZus = new DataForm();
        public DataForm frm_Bewilligung = new DataForm();
        public DataForm frm_Partner = new DataForm();
        public DataForm frm_Kinder = new DataForm();
        public DataForm frm_Firma = new DataForm();
        public DataForm frm_Vers2 = new DataForm();
        public DataForm frm_Vl2vr2 = new DataForm();
        public DataForm frm_Versicherer = new DataForm();
        public DataForm frm_FirmaText = new DataForm();
        public DataForm frm_Land = new DataForm();
        public DataForm frm_PLZort = new DataForm();
        public DataForm frm_Adresse = new DataForm();
        public DataForm frm_Funktion = new DataForm();
        public DataForm frm_Abteilung = new DataForm();
        public DataForm frm_Salaer = new DataForm();
        public DataForm frm_ResDate = new DataForm();
        public DataForm frm_ResText = new DataForm();
        public DataForm frm_Lohncode = new DataForm();
        public DataForm frm_Journal = new DataForm();
        public DataForm frm_Auszahlung = new DataForm();

        public IntPtr EAUSdataHandle = IntPtr.Zero;
        public IntPtr LOAdataHandle = IntPtr.Zero;
        private IntPtr LLdataHandle = IntPtr.Zero;

        // Messages of the declaration run: severity and text, {0} for the first argument.
        private static readonly Dictionary<int, KeyValuePair<Severity, string>> m_Messages = new Dictionary<int, KeyValuePair<Severity, string>>
        {
            { 10001, Msg(Severity.error, "Sozialversicherungsnummer fehlt") },
            { 10002, Msg(Severity.warning, "Arbeitszeit: keine Stunden pro Woche am Arbeitsplatz") },
            { 10003, Msg(Severity.warning, "Beschäftigungsgrad fehlt") },
            { 10004, Msg(Severity.warning, "Ferienanspruch fehlt oder ungültig (1 bis 365 Tage)") },
            { 10005, Msg(Severity.error, "Wohnort nicht gefunden") },
            { 10101, Msg(Severity.error, "AHV-Ausgleichskasse fehlt") },
            { 10202, Msg(Severity.error, "BVG: Versicherer des Vertrags fehlt") },
            { 10301, Msg(Severity.error, "Familienausgleichskasse fehlt: {0}") },
            { 10302, Msg(Severity.warning, "FAK: nur vier Kinder werden gemeldet") },
            { 10303, Msg(Severity.error, "Familienausgleichskasse fehlt: {0}") },
            { 10501, Msg(Severity.warning, "Statistik: Arbeitsplatz fehlt") },
            { 10502, Msg(Severity.warning, "Statistik: Personendaten fehlen") },
            { 10503, Msg(Severity.warning, "Statistik: Ausbildung {0} unbekannt") },
            { 10504, Msg(Severity.warning, "Statistik: berufliche Stellung {0} unbekannt") },
            { 10505, Msg(Severity.warning, "Statistik: Lohnform {0} unbekannt") },
            { 10506, Msg(Severity.warning, "Statistik: Funktion fehlt") },
            { 10601, Msg(Severity.error, "Lohnausweis: Kopfdaten fehlen") },
            { 10701, Msg(Severity.warning, "KTG: Personengruppe fehlt") },
            { 10702, Msg(Severity.error, "KTG-Versicherer fehlt") },
            { 10801, Msg(Severity.error, "UVG-Versicherer fehlt") },
            { 10802, Msg(Severity.error, "SUVA-Versicherer fehlt") },
            { 10901, Msg(Severity.warning, "UVGZ: Personengruppe fehlt") },
            { 10902, Msg(Severity.error, "UVGZ-Versicherer fehlt") },
        };

        private static KeyValuePair<Severity, string> Msg(Severity s, string text)
        {
            return new KeyValuePair<Severity, string>(s, text);
        }

        internal static readonly string[] m_Kantone = { "ZH", "BE", "LU", "UR", "SZ", "OW", "NW", "GL", "ZG", "FR", "SO", "BS", "BL",
                                                       "SH", "AR", "AI", "SG", "GR", "AG", "TG", "TI", "VD", "VS", "NE", "GE", "JU" };

        /// <summary>
        /// Loads the tables of the tenant. A file that cannot be read raises ErrorEvent.
        /// </summary>
        public void Init()
        {
            InitCtreeTable(frm_Person, "pl_00001.dat", typeof(CTStruct.PERSONRECSTRU), FileDesc.EVariableRecType.None, 8000);
            InitCtreeTable(frm_PersZus, "pl_00003.dat", typeof(CTStruct.PERSZUSRECSTRU), FileDesc.EVariableRecType.None, 8000);
            InitCtreeTable(frm_Bewilligung, "pl_bewilligung.dat", typeof(CTStruct.BEWILLIGUNGRECSTRU), FileDesc.EVariableRecType.None, 8000);
            InitCtreeTable(frm_Partner, "pl_partner.dat", typeof(CTStruct.PARTNERRECSTRU), FileDesc.EVariableRecType.None, 8000);
            InitCtreeTable(frm_Kinder, "pl_kinder.dat", typeof(CTStruct.KINDERRECSTRU), FileDesc.EVariableRecType.None, 8000);
            InitCtreeTable(frm_Firma, "pl_firma.dat", typeof(CTStruct.FIRMARECSTRU), FileDesc.EVariableRecType.None, 8000);
            InitCtreeTable(frm_Vers2, "pl_vers2.dat", typeof(CTStruct.VERS2RECSTRU), FileDesc.EVariableRecType.None, 8000);
            InitCtreeTable(frm_Vl2vr2, "pl_vl2vr2.dat", typeof(CTStruct.VL2VR2RECSTRU), FileDesc.EVariableRecType.None, 8000);
            InitCtreeTable(frm_Versicherer, "pl_versicherer.dat", typeof(CTStruct.VERSICHERERRECSTRU), FileDesc.EVariableRecType.None, 8000);
            InitCtreeTable(frm_FirmaText, "pl_firmatext.dat", typeof(CTStruct.FIRMATEXTRECSTRU), FileDesc.EVariableRecType.None, 8000);
            InitCtreeTable(frm_Land, "pl_land.dat", typeof(CTStruct.LANDRECSTRU), FileDesc.EVariableRecType.None, 8000);
            InitCtreeTable(frm_PLZort, "pl_PLZort.dat", typeof(CTStruct.PLZORTRECSTRU), FileDesc.EVariableRecType.None, 8000);
            InitCtreeTable(frm_Adresse, "pl_00002.dat", typeof(CTStruct.ADRESSRECSTRU), FileDesc.EVariableRecType.None, 8000);
            InitCtreeTable(frm_Funktion, "pl_00006.dat", typeof(CTStruct.tagMINRECSTRU), FileDesc.EVariableRecType.String, 8000);
            InitCtreeTable(frm_Abteilung, "pl_00008.dat", typeof(CTStruct.tagMINRECSTRU), FileDesc.EVariableRecType.String, 8000);
            InitCtreeTable(frm_Salaer, "pl_00014.dat", typeof(CTStruct.tagSALAERRECSTRU), FileDesc.EVariableRecType.None, 8000);
            InitCtreeTable(frm_ResDate, "pl_00023.dat", typeof(CTStruct.PERSRESDATERECSTRU), FileDesc.EVariableRecType.None, 8000);
            InitCtreeTable(frm_ResText, "pl_00024.dat", typeof(CTStruct.PERSRESTXTRECSTRU), FileDesc.EVariableRecType.None, 8000);
            InitCtreeTable(frm_Lohncode, "pl_lohncoderec2.dat", typeof(CTStruct.LOHNCODERECSTRU2), FileDesc.EVariableRecType.None, 8000);
            InitCtreeTable(frm_Journal, "pl_journal.dat", typeof(CTStruct.BUCHUNGRECSTRU), FileDesc.EVariableRecType.None, 8000);
            InitCtreeTable(frm_Auszahlung, "pl_auszahlung.dat", typeof(CTStruct.AUSZAHLUNGRECSTRU), FileDesc.EVariableRecType.None, 8000);

            EAUSdataHandle = OpenHandle("pl_00013.dat");
            LOAdataHandle = OpenHandle("pl_loa.dat");
            LLdataHandle = OpenHandle("pl_linklist.dat");

            PR = new PR(this);
            WP = new WP(this);

            m_vonDatum = new DateTime(m_ActualJear, 1, 1);
            m_bisDatum = new DateTime(m_ActualJear, 12, 31);
            m_BvgGeneralValidAsOf = m_vonDatum;
        }

        /// <summary>
        /// Releases the file handles.
        /// </summary>
        public void Clean()
        {
            foreach (IntPtr h in new IntPtr[] { EAUSdataHandle, LOAdataHandle, LLdataHandle })
                if (h != IntPtr.Zero) ctree.WL_ReleaseHandle(h);
            EAUSdataHandle = LOAdataHandle = LLdataHandle = IntPtr.Zero;
        }

        private IntPtr OpenHandle(string file)
        {
            IntPtr handle = ctree.WL_CreateHandle(Path.Combine(Program.m_MandantDir, file));
            if (handle == IntPtr.Zero) OnError("Datei " + file + " kann nicht geöffnet werden");
            return handle;
        }

        private void OnError(string message)
        {
            if (ErrorEvent != null) ErrorEvent(new ErrorEventArgs() { Message = message });
        }

        /// <summary>
        /// Loads a whole data file into frm.m_dt: column 0 the row index, one column per field of
        /// the record struct, and "_Variable Data_" with the variable text when var is String.
        /// </summary>
        public bool InitCtreeTable(DataForm frm, string file, Type recType, FileDesc.EVariableRecType var, int varlen)
        {
            DataTable dt = new DataTable(file);
            dt.Columns.Add("_Row_", typeof(int));
            FieldInfo[] fields = recType.GetFields();
            foreach (FieldInfo fi in fields)
                dt.Columns.Add(fi.Name, fi.FieldType);
            if (var == FileDesc.EVariableRecType.String)
                dt.Columns.Add("_Variable Data_", typeof(string));
            frm.m_dt = dt;

            IntPtr handle = OpenHandle(file);
            if (handle == IntPtr.Zero) return false;

            int size = Marshal.SizeOf(recType);
            IntPtr buffer = Marshal.AllocCoTaskMem(size + varlen);
            if (ctree.WL_FirstRecord(handle, buffer) == 0)
            {
                do
                {
                    object rec = Marshal.PtrToStructure(buffer, recType);
                    DataRow row = dt.NewRow();
                    row[0] = dt.Rows.Count;
                    foreach (FieldInfo fi in fields)
                        row[fi.Name] = fi.GetValue(rec) ?? "";
                    if (var == FileDesc.EVariableRecType.String)
                    {
                        int len = Math.Min(ctree.WL_VRecordLength(handle), size + varlen);
                        ctree.WL_ReReadVRecord(handle, buffer, len);
                        row["_Variable Data_"] = len > size ? Marshal.PtrToStringAnsi(buffer + size) : "";
                    }
                    dt.Rows.Add(row);
                }
                while (ctree.WL_NextRecord(handle, buffer) == 0);
            }
            Marshal.FreeCoTaskMem(buffer);
            ctree.WL_ReleaseHandle(handle);
            return true;
        }

        /// <summary>
        /// yyyymmdd as text to a date; 0 or an unreadable value gives DateTime.MinValue.
        /// </summary>
        public DateTime getDatefromInt(string datum)
        {
            int d;
            if (!int.TryParse(datum, out d) || d <= 0) return DateTime.MinValue;
            return new DateTime(d / 10000, d / 100 % 100, d % 100);
        }

        /// <summary>
        /// Reads one node of the linked lists.
        /// </summary>
        public bool getLL(int key, ref CTStruct.tagLINKEDLISTRECSTRU ll)
        {
            if (key == 0 || LLdataHandle == IntPtr.Zero) return false;
            int len = Marshal.SizeOf(typeof(CTStruct.tagLINKEDLISTRECSTRU));
            IntPtr rec = Marshal.AllocCoTaskMem(len);
            IntPtr recKey = Marshal.AllocCoTaskMem(8);
            Marshal.WriteInt32(recKey, 0, key);
            Marshal.WriteInt16(recKey, 4, 0);
            bool found = ctree.WL_GetRecord(LLdataHandle, 1, recKey, rec) == 0;
            if (found) ll = (CTStruct.tagLINKEDLISTRECSTRU)Marshal.PtrToStructure(rec, typeof(CTStruct.tagLINKEDLISTRECSTRU));
            Marshal.FreeCoTaskMem(rec);
            Marshal.FreeCoTaskMem(recKey);
            return found;
        }

        /// <summary>
        /// The target keys of a linked list, in list order.
        /// </summary>
        private List<int> getLLTargets(int key)
        {
            List<int> targets = new List<int>();
            CTStruct.tagLINKEDLISTRECSTRU ll = new CTStruct.tagLINKEDLISTRECSTRU();
            while (key != 0 && getLL(key, ref ll))
            {
                targets.Add(ll.target_key);
                key = ll.next_key;
            }
            return targets;
        }

        private static DataRow FindKey(DataForm frm, int key)
        {
            DataRow[] rows = frm.m_dt.Select("key = " + key);
            return rows.Length > 0 ? rows[0] : null;
        }

        /// <summary>
        /// The value of salary field code in the person's list starting at link.
        /// </summary>
        public bool getSALCode(int row, int code, ref double value, int link)
        {
            foreach (int target in getLLTargets(link))
            {
                DataRow r = FindKey(frm_Salaer, target);
                if (r != null && Convert.ToInt32(r["code"]) == code)
                {
                    value = Convert.ToDouble(r["wert"]);
                    return true;
                }
            }
            return false;
        }

        public bool GetSalaer(int type, int link, out double value)
        {
            value = 0;
            return getSALCode(0, type, ref value, link);
        }

        /// <summary>
        /// The reserve date code of the person (yyyymmdd).
        /// </summary>
        public bool getResWertDate(int row, int code, ref long value)
        {
            foreach (int target in getLLTargets(Convert.ToInt32(frm_Person.m_dt.Rows[row]["l_reswertdate"])))
            {
                DataRow r = FindKey(frm_ResDate, target);
                if (r != null && Convert.ToInt32(r["code"]) == code)
                {
                    value = Convert.ToInt64(r["datum"]);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The reserve texts of a person by code.
        /// </summary>
        public Dictionary<int, string> getResWertTexte(int link)
        {
            Dictionary<int, string> texte = new Dictionary<int, string>();
            foreach (int target in getLLTargets(link))
            {
                DataRow r = FindKey(frm_ResText, target);
                if (r != null) texte[Convert.ToInt32(r["code"])] = r["text"].ToString();
            }
            return texte;
        }

        /// <summary>
        /// The wage-code periods of type typ of a person, ordered by start. The rows are copies, so
        /// callers may change them.
        /// </summary>
        public int getAllLohncodePeriode(ref DataRow[] rows, string perskey, int typ)
        {
            DataTable copy = frm_Lohncode.m_dt.Clone();
            foreach (DataRow r in frm_Lohncode.m_dt.Select("perskey = " + Convert.ToInt32(perskey) + " AND typ = " + typ, "von"))
                copy.ImportRow(r);
            rows = copy.Select();
            return rows.Length;
        }

        /// <summary>
        /// The value of the person's current wage code of type typ (typ 0: language).
        /// </summary>
        public bool getLohnCode(int row, int typ, ref long value)
        {
            DataRow[] rows = null;
            if (getAllLohncodePeriode(ref rows, frm_Person.m_dt.Rows[row]["key"].ToString(), typ) == 0) return false;
            value = Convert.ToInt64(rows[rows.Length - 1]["wert"]);
            return true;
        }

        /// <summary>
        /// Monthly sums of the person's postings in m_ActualJear on the wage types listed in codes
        /// (separated by ",", ";" or blanks). False when there is no such posting.
        /// </summary>
        public bool JahrGet(int row, string codes, ref Verbuchung v)
        {
            v = new Verbuchung();
            List<int> loa = new List<int>();
            foreach (string c in (codes ?? "").Split(new char[] { ',', ';', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int n;
                if (int.TryParse(c, out n)) loa.Add(n);
            }
            if (loa.Count == 0) return false;
            bool found = false;
            int perskey = Convert.ToInt32(frm_Person.m_dt.Rows[row]["key"]);
            foreach (DataRow r in frm_Journal.m_dt.Select("perskey = " + perskey + " AND jahr = " + m_ActualJear))
            {
                if (!loa.Contains(Convert.ToInt32(r["loa"]))) continue;
                int monat = Convert.ToInt32(r["monat"]);
                if (monat < 1 || monat > 12) continue;
                v.betrag[monat - 1] += Convert.ToDouble(r["betrag"]);
                found = true;
            }
            return found;
        }

        /// <summary>
        /// As JahrGet; yearSel "*" or a list offset of the booking year, which the journal here
        /// keeps as one list per year. text is handed back unchanged.
        /// </summary>
        public bool JahrGet(int row, string codes, ref Verbuchung v, ref string text, string yearSel)
        {
            return JahrGet(row, codes, ref v);
        }

        /// <summary>
        /// Sum of the months von..bis (1..12).
        /// </summary>
        public double JahrSumme(ref Verbuchung v, int von, int bis)
        {
            double s = 0;
            for (int m = von; m <= bis; m++) s += v.betrag[m - 1];
            return s;
        }

        public void JahrClear(ref Verbuchung v, int von, int bis)
        {
            for (int m = von; m <= bis; m++) v.betrag[m - 1] = 0;
        }

        /// <summary>
        /// Place name and record of a PLZ/place key.
        /// </summary>
        public bool getPLZ(int key, ref string plzort, ref CTStruct.PLZORTRECSTRU po)
        {
            DataRow r = FindKey(frm_PLZort, key);
            if (r == null) return false;
            po = ToPLZ(r);
            plzort = po.ort;
            return true;
        }

        /// <summary>
        /// Municipality number of a postcode.
        /// </summary>
        public bool getGNr(string plz, ref short gnr, ref CTStruct.PLZORTRECSTRU po)
        {
            DataRow[] rows = frm_PLZort.m_dt.Select("plz = '" + plz.Replace("'", "''") + "'");
            if (rows.Length == 0) return false;
            po = ToPLZ(rows[0]);
            gnr = po.Gemeindenummer;
            return gnr != 0;
        }

        private static CTStruct.PLZORTRECSTRU ToPLZ(DataRow r)
        {
            CTStruct.PLZORTRECSTRU po = new CTStruct.PLZORTRECSTRU();
            po.key = Convert.ToInt32(r["key"]);
            po.plz = r["plz"].ToString();
            po.ort = r["ort"].ToString();
            po.kt = Convert.ToInt16(r["kt"]);
            po.land = r["land"].ToString();
            po.Gemeindenummer = Convert.ToInt16(r["Gemeindenummer"]);
            return po;
        }

        /// <summary>
        /// Canton of the canton number 1 (ZH) .. 26 (JU); any other number is abroad (EX).
        /// </summary>
        public CantonAndEXType getKantonAndEx(int kt)
        {
            if (kt < 1 || kt > m_Kantone.Length) return CantonAndEXType.EX;
            return (CantonAndEXType)Enum.Parse(typeof(CantonAndEXType), m_Kantone[kt - 1]);
        }

        /// <summary>
        /// Country name of an ISO code; the code itself when it is not in the country file.
        /// </summary>
        public string GetLandName(string land)
        {
            DataRow[] rows = frm_Land.m_dt.Select("iso = '" + (land ?? "").Replace("'", "''") + "'");
            return rows.Length > 0 ? rows[0]["name"].ToString() : land;
        }

        /// <summary>
        /// ISO code of a country key.
        /// </summary>
        public string getLand(string key)
        {
            int k;
            if (!int.TryParse(key, out k)) return "";
            DataRow r = FindKey(frm_Land, k);
            return r != null ? r["iso"].ToString() : "";
        }

        public string getAddress(int key)
        {
            DataRow r = FindKey(frm_Adresse, key);
            return r != null ? r["strasse"].ToString() : "";
        }

        /// <summary>
        /// Last entry and withdrawal of the person (withdrawal MinValue while still employed).
        /// </summary>
        public bool GetEinAustritt(int row, ref DateTime eintritt, ref DateTime austritt)
        {
            CTStruct.EINAUSTRITTRECSTRU ea;
            if (!getLastEinAustritt(Convert.ToInt32(frm_Person.m_dt.Rows[row]["l_einaustritt"]), out ea)) return false;
            eintritt = getDatefromInt(ea.eintritt.ToString());
            austritt = getDatefromInt(ea.austritt.ToString());
            return true;
        }

        internal bool getLastEinAustritt(int link, out CTStruct.EINAUSTRITTRECSTRU ea)
        {
            ea = new CTStruct.EINAUSTRITTRECSTRU();
            List<int> targets = getLLTargets(link);
            if (targets.Count == 0 || EAUSdataHandle == IntPtr.Zero) return false;
            int len = Marshal.SizeOf(typeof(CTStruct.EINAUSTRITTRECSTRU));
            IntPtr rec = Marshal.AllocCoTaskMem(len);
            IntPtr recKey = Marshal.AllocCoTaskMem(8);
            Marshal.WriteInt32(recKey, 0, targets[targets.Count - 1]);
            Marshal.WriteInt16(recKey, 4, 0);
            bool found = ctree.WL_GetRecord(EAUSdataHandle, 1, recKey, rec) == 0;
            if (found) ea = (CTStruct.EINAUSTRITTRECSTRU)Marshal.PtrToStructure(rec, typeof(CTStruct.EINAUSTRITTRECSTRU));
            Marshal.FreeCoTaskMem(rec);
            Marshal.FreeCoTaskMem(recKey);
            return found;
        }

        /// <summary>
        /// True when the person's last employment touches m_ActualJear.
        /// </summary>
        public bool checkJahr(int row)
        {
            CTStruct.EINAUSTRITTRECSTRU ea;
            if (!getLastEinAustritt(Convert.ToInt32(frm_Person.m_dt.Rows[row]["l_einaustritt"]), out ea)) return false;
            return ea.eintritt <= m_ActualJear * 10000 + 1231 && (ea.austritt == 0 || ea.austritt >= m_ActualJear * 10000 + 101);
        }

        /// <summary>
        /// Company text by id (5000 name, 5001 first name of the contact, 10080 UID-BFS, 10081
        /// UID-EHRA, 10082 phone, 10083 e-mail, 10084 pay agreement).
        /// </summary>
        public string getFirmaTexte(string id)
        {
            int k;
            if (!int.TryParse(id, out k)) return "";
            DataRow r = FindKey(frm_FirmaText, k);
            return r != null ? r["text"].ToString() : "";
        }

        /// <summary>
        /// Element index of the ";" list of company constant id.
        /// </summary>
        public string getFirmaKonstante(string id, int index)
        {
            string[] werte = getFirmaTexte(id).Split(';');
            return index < werte.Length ? werte[index].Trim() : "";
        }

        /// <summary>
        /// Name, street and place of the company, separated by tabs.
        /// </summary>
        public string getFirmaAdresse()
        {
            if (frm_Firma.m_dt.Rows.Count == 0) return "\t";
            DataRow f = frm_Firma.m_dt.Rows[0];
            string plzort = "";
            CTStruct.PLZORTRECSTRU po = new CTStruct.PLZORTRECSTRU();
            getPLZ(Convert.ToInt32(f["k_ort"]), ref plzort, ref po);
            return f["name"] + "\t" + f["strasse"] + "\t" + po.plz + " " + plzort;
        }

        /// <summary>
        /// Greater than 0 when the family allowances go to one association fund (Vers2 row 37).
        /// </summary>
        public int getFAKVerband()
        {
            return frm_Firma.m_dt.Rows.Count > 0 ? Convert.ToInt32(frm_Firma.m_dt.Rows[0]["fak_verband"]) : 0;
        }

        /// <summary>
        /// The insurance of the company with vers_nr i, or null.
        /// </summary>
        public DataRow get_Vers2(int i)
        {
            DataRow[] rows = frm_Vers2.m_dt.Select("vers_nr = " + i);
            return rows.Length > 0 ? rows[0] : null;
        }

        /// <summary>
        /// Text of a screen message; the program's texts are German, so the given text stays.
        /// </summary>
        public string GetTextMsg(int id, string text)
        {
            return text;
        }

        /// <summary>
        /// Adds a message of the declaration run to the person's grid row (GR): column 1 keeps the
        /// highest severity, column 2 the count, column 8 the texts. Errors and warnings are counted
        /// in SD.m_ChkError and SD.m_ChkWarning.
        /// </summary>
        public void DoMessage(int id, params string[] args)
        {
            KeyValuePair<Severity, string> msg;
            if (!m_Messages.TryGetValue(id, out msg)) msg = Msg(Severity.warning, "Meldung {0}");
            string text = id + ": " + string.Format(msg.Value, args != null && args.Length > 0 ? args[0] : id.ToString());
            MessageCount++;
            if (GR != null)
            {
                int sev = 0;
                int.TryParse(Convert.ToString(GR.Cells[1].Value), out sev);
                if ((int)msg.Key > sev) GR.Cells[1].Value = ((int)msg.Key).ToString();
                GR.Cells[2].Value = MessageCount.ToString();
                string texte = Convert.ToString(GR.Cells[8].Value);
                GR.Cells[8].Value = texte == "" ? text : texte + Environment.NewLine + text;
            }
            if (SD != null)
            {
                if (msg.Key == Severity.error) SD.m_ChkError++;
                else SD.m_ChkWarning++;
            }
        }
    }
}
