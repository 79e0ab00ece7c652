/*
 * Builds Person objects from the rows that PersonData.GetPersonenRows returns for a given filter.
 * ReadPersonen loops over the rows and keeps every non-null result of ReadPerson, so template rows
 * drop out when filtering is on. ReadPerson copies plain columns directly and fills the rest
 * through PersonData lookups and db.GetSalaer. Each lookup assigns its field only when it reports
 * success, so other fields keep their defaults.
 */
using System;
using System.Data;
using System.Collections.Generic;
using WinLohnBrowser.brimeto.domain;

namespace WinLohnBrowser.brimeto.getdata
{
    internal class PersonReader
    {
        /// <summary>
        /// A status at or above this value marks a row as a template.
        /// </summary>
        private const int S_PERSON_TEMPLATE = 65536;

        public IEnumerable<Person> ReadPersonen(DBclass db, string filterPersNr, bool filterVorlagePersonen)
        {
            IList<Person> lohntraegerliste = new List<Person>();
            Person person = null;

            DataRow[] rows = PersonData.GetPersonenRows(db, filterPersNr);
            foreach (DataRow row in rows)
            {
                person = ReadPerson(db, row, filterVorlagePersonen);
                if (person != null)
                    lohntraegerliste.Add(person);
            }

            return lohntraegerliste;
        }

        private Person ReadPerson(DBclass db, DataRow personRow, bool filterVorlagePersonen)
        {
            string status = personRow["c_status"].ToString();
            int statusInt = 0;
            bool isTemplate = false;

            // With filtering on, a status of 70000 is a template and is skipped, and 12 is kept. A
            // status that does not parse as an integer, such as "x", is also treated as a
            // template.
            if (filterVorlagePersonen)
            {
                statusInt = 0;
                isTemplate = false;
                if (Int32.TryParse(status, out statusInt))
                {
                    if (statusInt >= S_PERSON_TEMPLATE)
                        isTemplate = true;
                }
                else
                {
                    isTemplate = true;
                }

                if (isTemplate)
                    return null;
            }
            

            Person person = new Person();

            string kuerzel = string.Empty;
            if (PersonData.GetKuerzel(db, personRow, out kuerzel))
                person.Kuerzel = kuerzel;

            person.PersonNr = personRow["pnr"].ToString();
            person.Nachname = personRow["name"].ToString();
            person.Vorname = personRow["vorname"].ToString();

            // The birth date column is passed as text to db.getDatefromInt for conversion.
            person.Geburtsdatum = db.getDatefromInt(personRow["gebdat"].ToString());
            
            person.AhvNr = personRow["ahv_nr"].ToString();

            string sozialversicherungsnummer;
            if (PersonData.GetSozialversicherungsnummer(db, personRow, out sozialversicherungsnummer))
                person.SozialversicherungsNr = sozialversicherungsnummer;

            Dictionary<int, string> reserveWerteTxt;
            string linAhvNummer;

            if (PersonData.GetReserveWerteTxt(db, personRow, out reserveWerteTxt))
            {
                // Key 2 of the reserve texts is read as the Liechtenstein AHV number. The indexer
                // throws if a successful lookup returned no such key.
                linAhvNummer = reserveWerteTxt[2];
                if(!string.IsNullOrWhiteSpace(linAhvNummer))
                    person.AhvNrLiechtenstein = linAhvNummer;
            }

            // Only the codes "2" and "0" map to a salutation. Any other text becomes Unbekannt,
            // which CodeMapper later turns into Sex.
            string anrede = personRow["c_anrede"].ToString();
            if (anrede == "2")
            {
                person.Anrede = Anrede.Herr;
            }
            else
                if (anrede == "0")
                {
                    person.Anrede = Anrede.Frau;
                }
                else
                {
                    person.Anrede = Anrede.Unbekannt;
                }

            DateTime lettesEintrittsdatum;
            DateTime letztesAustrittsdatum;
            if (PersonData.GetEinAustritt(db, personRow, out lettesEintrittsdatum, out letztesAustrittsdatum))
            {
                person.LetztesEintrittsdatum = lettesEintrittsdatum;
                person.LetztesAustrittsdatum = letztesAustrittsdatum;
            }

            // Convert.ToInt32 throws on non-numeric text, so the column must hold a number. Code 5
            // and anything outside 0 to 9 both end in Unbekannt.
            switch (Convert.ToInt32(personRow["c_zivilstand"].ToString()))
            {
                case 0:
                    person.Zivilstand = Zivilstand.Ledig;
                    break;
                case 1:
                    person.Zivilstand = Zivilstand.Verheirated;
                    break;
                case 2:
                    person.Zivilstand = Zivilstand.Getrennt;
                    break;
                case 3:
                    person.Zivilstand = Zivilstand.Geschieden;
                    break;
                case 4:
                    person.Zivilstand = Zivilstand.Verwitwet;
                    break;
                case 5:
                    person.Zivilstand = Zivilstand.Unbekannt;
                    break;
                case 6:
                    person.Zivilstand = Zivilstand.EingetragenePartnerschaft;
                    break;
                case 7:
                    person.Zivilstand = Zivilstand.GerichtlichAufgeloestePartnerschaft;
                    break;
                case 8:
                    person.Zivilstand = Zivilstand.DurchTodAufgeloestePartnerschaft;
                    break;
                case 9:
                    person.Zivilstand = Zivilstand.DurchVerschollenerklaerungAufgeloestePartnerschaft;
                    break;
                default:
                    person.Zivilstand = Zivilstand.Unbekannt;
                    break;
            }

            string nationalitaetIsoCode;
            if (PersonData.GetNationalitaetIsoCode(db, personRow, out nationalitaetIsoCode))
                person.Nationalitaet = nationalitaetIsoCode;

            // Herkunft = Heimatort
            string heimatOrt;
            // plzOrtItem is the out target of the Heimatort lookup and both Wohnort lookups. Each
            // call overwrites it, so its fields are copied right after the successful call that
            // filled them.
            CTStruct.PLZORTRECSTRU plzOrtItem;
	        if(PersonData.GetHeimatort(db, personRow, out heimatOrt, out plzOrtItem))
                person.Heimatort = heimatOrt;

            // Wohnort 1
            string wohnort;
            if (PersonData.GetWohnort1(db, personRow, out wohnort, out plzOrtItem))
            {
                // Strasse starts empty and is filled by GetAdresse1 below. If only the street
                // lookup succeeds, the address is created there with its place fields unset.
                person.Adresse1 = new Adresse(); 
                person.Adresse1.Strasse = string.Empty;
                person.Adresse1.Plz = plzOrtItem.plz;
                person.Adresse1.Ort = wohnort;
                person.Adresse1.Gemeindenummer = plzOrtItem.Gemeindenummer;
                person.Adresse1.Kanton = plzOrtItem.kt;
                person.Adresse1.Land = plzOrtItem.land;
            }

            // Wohnort 2
            if (PersonData.GetWohnort2(db, personRow, out wohnort, out plzOrtItem))
            {
                person.Adresse2 = new Adresse();
                person.Adresse2.Strasse = string.Empty;
                person.Adresse2.Plz = plzOrtItem.plz;
                person.Adresse2.Ort = wohnort;
                person.Adresse2.Gemeindenummer = plzOrtItem.Gemeindenummer;
                person.Adresse2.Kanton = plzOrtItem.kt;
                person.Adresse2.Land = plzOrtItem.land;
            }

            string strasse;
            if (PersonData.GetAdresse1(db, personRow, out strasse))
            {
                if (person.Adresse1 == null)
                    person.Adresse1 = new Adresse();

                person.Adresse1.Strasse = strasse;
            }

            if(PersonData.GetAdresse2(db, personRow, out strasse))
            {
                if (person.Adresse2 == null)
                    person.Adresse2 = new Adresse();

                person.Adresse2.Strasse = strasse;
            }

            string funktion;
            int funktionKeyNr;
            if (PersonData.GetFunktion(db, personRow, out funktion, out funktionKeyNr))
            {
                person.Funktion = funktion;
                person.FunktionKey = funktionKeyNr;
            }

            string bereichAbteilung;
            int bereichAbteilungKeyNr;
            if (PersonData.GetBereichAbteilung(db, personRow, out bereichAbteilung, out bereichAbteilungKeyNr))
            {
                person.BereichAbteilung = bereichAbteilung;
                person.BereichAbteilungKey = bereichAbteilungKeyNr;
            }

            // The wages default to 0 and stay 0 when GetSalaer finds nothing for a type.
            person.Grundlohn = 0;
            person.StundenAnsatz = 0;

            List<Kind> kinder;
            if (PersonData.GetKinder(db, personRow, out kinder))
                person.Kinder.AddRange(kinder);


            List<Auszahlung> auszahlungsRegister;
            if (PersonData.GetAuszahlungsregister(db, personRow, out auszahlungsRegister))
                person.Auszahlungen.AddRange(auszahlungsRegister);


            double hourMoney = 0, monthMoney = 0;
            // l_salaer must be numeric or Convert.ToInt32 throws. Type 0 is requested into the
            // monthly value and type 4 into the hourly value.
            Int32 salaerNr = Convert.ToInt32(personRow["l_salaer"].ToString());
            Int32 monthType = 0;
            Int32 hourType = 4;

            if (db.GetSalaer(monthType, salaerNr, out monthMoney))
                person.Grundlohn = Convert.ToDecimal(monthMoney.ToString("0.00"));

            if (db.GetSalaer(hourType, salaerNr, out hourMoney))
                person.StundenAnsatz = Convert.ToDecimal(hourMoney.ToString("0.00"));

            return person;
        }
    }
}
