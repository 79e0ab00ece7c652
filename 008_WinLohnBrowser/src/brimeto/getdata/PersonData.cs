/*
 * Static readers that each take one person row and follow its key or link columns into other
 * tables of the DBclass instance, returning the found value through out parameters. Most fields go
 * through a linked-list entry first: getLL turns the link in the row into a target key, and that
 * key then selects the PLZ, address or text record. Heimatort is the exception, using its column
 * as a PLZ key directly. A lookup that finds nothing, or finds only empty text, returns false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using WinLohnBrowser.brimeto.domain;

namespace WinLohnBrowser.brimeto.getdata
{
    /// <summary>
    /// Reads the parts of one person row from the payroll database; each Get returns false when
    /// the person has no such entry.
    /// </summary>
    internal static class PersonData
    {
        /// <summary>
        /// All person rows ordered by key, or those with PersNr filterPersNr.
        /// </summary>
        public static DataRow[] GetPersonenRows(DBclass db, string filterPersNr)
        {
            // An empty or null filter selects every person, sorted by the key column.
            if (string.IsNullOrEmpty(filterPersNr))
                return db.frm_Person.m_dt.Select("", "key");
            // Single quotes are doubled, so a filter such as O'1 becomes the literal 'O''1' and
            // cannot end the DataTable filter expression early.
            return db.frm_Person.m_dt.Select("pnr = '" + filterPersNr.Replace("'", "''") + "'", "key");
        }

        public static bool GetKuerzel(DBclass db, DataRow personRow, out string kuerzel)
        {
            // The value is trimmed, so a code made only of blanks counts as missing.
            kuerzel = personRow["kuerzel"].ToString().Trim();
            return kuerzel != "";
        }

        public static bool GetSozialversicherungsnummer(DBclass db, DataRow personRow, out string nummer)
        {
            nummer = null;
            // The extra data is matched on perskey, which equals the person's key, and only the
            // first match is used.
            DataRow[] rows = db.frm_PersZus.m_dt.Select("perskey = " + personRow["key"]);
            if (rows.Length == 0) return false;
            nummer = rows[0]["soznr"].ToString().Trim();
            return nummer != "";
        }

        public static bool GetReserveWerteTxt(DBclass db, DataRow personRow, out Dictionary<int, string> texte)
        {
            // If the dictionary of texts is empty, the method returns false.
            texte = db.getResWertTexte(Convert.ToInt32(personRow["l_reswerttxt"]));
            return texte.Count > 0;
        }

        public static bool GetEinAustritt(DBclass db, DataRow personRow, out DateTime eintritt, out DateTime austritt)
        {
            CTStruct.EINAUSTRITTRECSTRU ea;
            // The dates are converted from ea whatever the lookup returned, so callers must go by
            // the return value, not by the dates, to tell whether an entry exists.
            bool found = db.getLastEinAustritt(Convert.ToInt32(personRow["l_einaustritt"]), out ea);
            eintritt = db.getDatefromInt(ea.eintritt.ToString());
            austritt = db.getDatefromInt(ea.austritt.ToString());
            return found;
        }

        public static bool GetNationalitaetIsoCode(DBclass db, DataRow personRow, out string isoCode)
        {
            isoCode = db.getLand(personRow["k_Landsmann"].ToString());
            return isoCode != "";
        }

        public static bool GetHeimatort(DBclass db, DataRow personRow, out string ort, out CTStruct.PLZORTRECSTRU plzOrt)
        {
            ort = "";
            plzOrt = new CTStruct.PLZORTRECSTRU();
            // Unlike the two Wohnort methods, k_heimatort is passed to getPLZ as the PLZ key
            // itself, with no linked-list step.
            return db.getPLZ(Convert.ToInt32(personRow["k_heimatort"]), ref ort, ref plzOrt);
        }

        public static bool GetWohnort1(DBclass db, DataRow personRow, out string ort, out CTStruct.PLZORTRECSTRU plzOrt)
        {
            return GetWohnort(db, Convert.ToInt32(personRow["l_wohnort"]), out ort, out plzOrt);
        }

        public static bool GetWohnort2(DBclass db, DataRow personRow, out string ort, out CTStruct.PLZORTRECSTRU plzOrt)
        {
            return GetWohnort(db, Convert.ToInt32(personRow["l_wohnort2"]), out ort, out plzOrt);
        }

        private static bool GetWohnort(DBclass db, int link, out string ort, out CTStruct.PLZORTRECSTRU plzOrt)
        {
            ort = "";
            plzOrt = new CTStruct.PLZORTRECSTRU();
            CTStruct.tagLINKEDLISTRECSTRU ll = new CTStruct.tagLINKEDLISTRECSTRU();
            // The && stops after a failed getLL, so getPLZ is not called and ort stays "".
            return db.getLL(link, ref ll) && db.getPLZ(ll.target_key, ref ort, ref plzOrt);
        }

        public static bool GetAdresse1(DBclass db, DataRow personRow, out string strasse)
        {
            return GetAdresse(db, Convert.ToInt32(personRow["l_adr"]), out strasse);
        }

        public static bool GetAdresse2(DBclass db, DataRow personRow, out string strasse)
        {
            return GetAdresse(db, Convert.ToInt32(personRow["l_adr2"]), out strasse);
        }

        private static bool GetAdresse(DBclass db, int link, out string strasse)
        {
            strasse = "";
            CTStruct.tagLINKEDLISTRECSTRU ll = new CTStruct.tagLINKEDLISTRECSTRU();
            if (!db.getLL(link, ref ll)) return false;
            // Here the target key of the linked-list entry selects the street text, and an empty
            // text is treated as not found.
            strasse = db.getAddress(ll.target_key);
            return strasse != "";
        }

        public static bool GetFunktion(DBclass db, DataRow personRow, out string funktion, out int key)
        {
            return GetText(db, db.frm_Funktion, Convert.ToInt32(personRow["l_funktion"]), out funktion, out key);
        }

        public static bool GetBereichAbteilung(DBclass db, DataRow personRow, out string abteilung, out int key)
        {
            return GetText(db, db.frm_Abteilung, Convert.ToInt32(personRow["l_abteilung"]), out abteilung, out key);
        }

        private static bool GetText(DBclass db, DataForm frm, int link, out string text, out int key)
        {
            text = "";
            key = 0;
            CTStruct.tagLINKEDLISTRECSTRU ll = new CTStruct.tagLINKEDLISTRECSTRU();
            if (!db.getLL(link, ref ll)) return false;
            // The target key of the linked-list entry selects the row in the given table:
            // frm_Funktion for functions and frm_Abteilung for departments.
            DataRow[] rows = frm.m_dt.Select("key = " + ll.target_key);
            if (rows.Length == 0) return false;
            // The key is set only after the row is found, so a row that exists but has empty text
            // returns false while key still holds the target key.
            key = ll.target_key;
            text = rows[0]["_Variable Data_"].ToString();
            return text != "";
        }

        public static bool GetKinder(DBclass db, DataRow personRow, out List<Kind> kinder)
        {
            kinder = new List<Kind>();
            // Children are matched on the key column against the person's key, while the other
            // tables here use perskey.
            foreach (DataRow r in db.frm_Kinder.m_dt.Select("key = " + personRow["key"]))
                kinder.Add(new Kind() { Name = r["kind_vorname"].ToString(), Geburtsdatum = db.getDatefromInt(r["kind_geb_dat"].ToString()) });
            return kinder.Count > 0;
        }

        public static bool GetAuszahlungsregister(DBclass db, DataRow personRow, out List<Auszahlung> register)
        {
            register = new List<Auszahlung>();
            foreach (DataRow r in db.frm_Auszahlung.m_dt.Select("perskey = " + personRow["key"]))
            {
                // Every matching payout row becomes one entry, in the order Select returns them.
                register.Add(new Auszahlung()
                {
                    Auszahlungsart = (Auszahlungsart)Convert.ToInt32(r["art"]),
                    Beguenstigter = (Beguenstigter)Convert.ToInt32(r["beguenstigter"]),
                    Prio = Convert.ToInt32(r["prio"]),
                    ClearingNr = r["clearing"].ToString(),
                    PcKonto = r["pckonto"].ToString(),
                    Konto = r["konto"].ToString(),
                    Iban = r["iban"].ToString(),
                    BankName = r["bank"].ToString(),
                    BankPlz = r["bankplz"].ToString(),
                    BankOrt = r["bankort"].ToString()
                });
            }
            // With no payout rows the list is empty and the method returns false.
            return register.Count > 0;
        }
    }
}
