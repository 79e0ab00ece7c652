/*
 * Plain data holders for one employee of the payroll export: personal data, two addresses,
 * function and department with their keys, base and hourly pay, children and payout entries. The
 * reading methods in PersonData return values of the same kinds, such as lists of Kind and
 * Auszahlung, so these classes carry what they find.
 */
using System;
using System.Collections.Generic;

namespace WinLohnBrowser.brimeto.domain
{
    /// <summary>
    /// One employee as read from the payroll database for the export.
    /// </summary>
    internal class Person
    {
        public string Kuerzel { get; set; }
        public string PersonNr { get; set; }
        public string Nachname { get; set; }
        public string Vorname { get; set; }
        /// <summary>
        /// Like the other DateTime members, this stays DateTime.MinValue until it is assigned.
        /// </summary>
        public DateTime Geburtsdatum { get; set; }
        public string AhvNr { get; set; }
        public string SozialversicherungsNr { get; set; }
        public string AhvNrLiechtenstein { get; set; }
        public Anrede Anrede { get; set; }
        public DateTime LetztesEintrittsdatum { get; set; }
        public DateTime LetztesAustrittsdatum { get; set; }
        public Zivilstand Zivilstand { get; set; }
        public string Nationalitaet { get; set; }
        public string Heimatort { get; set; }
        /// <summary>
        /// Adresse1 and Adresse2 are null until they are assigned, so readers must check before
        /// using them.
        /// </summary>
        public Adresse Adresse1 { get; set; }
        public Adresse Adresse2 { get; set; }
        public string Funktion { get; set; }
        /// <summary>
        /// PersonData.GetFunktion returns a key of this kind as the target key of the person's
        /// linked-list entry, and 0 when that entry is not found.
        /// </summary>
        public int FunktionKey { get; set; }
        public string BereichAbteilung { get; set; }
        public int BereichAbteilungKey { get; set; }
        public decimal Grundlohn { get; set; }
        public decimal StundenAnsatz { get; set; }
        /// <summary>
        /// The setter is private, so the list can be added to but never replaced from outside the
        /// class.
        /// </summary>
        public List<Kind> Kinder { get; private set; }
        public List<Auszahlung> Auszahlungen { get; private set; }

        /// <summary>
        /// Both lists are created empty here, so a person without children or payouts has empty
        /// lists, not null.
        /// </summary>
        public Person()
        {
            Kinder = new List<Kind>();
            Auszahlungen = new List<Auszahlung>();
        }
    }

    internal class Adresse
    {
        public string Strasse { get; set; }
        public string Plz { get; set; }
        public string Ort { get; set; }
        public int Gemeindenummer { get; set; }
        public int Kanton { get; set; }
        public string Land { get; set; }
    }

    internal class Kind
    {
        public string Name { get; set; }
        public DateTime Geburtsdatum { get; set; }
    }

    internal class Auszahlung
    {
        /// <summary>
        /// PersonData.GetAuszahlungsregister sets Auszahlungsart and Beguenstigter by casting the
        /// stored integers to the enums.
        /// </summary>
        public Auszahlungsart Auszahlungsart { get; set; }
        public Beguenstigter Beguenstigter { get; set; }
        public int Prio { get; set; }
        public string ClearingNr { get; set; }
        public string PcKonto { get; set; }
        public string Konto { get; set; }
        public string Iban { get; set; }
        public string BankName { get; set; }
        public string BankPlz { get; set; }
        public string BankOrt { get; set; }
    }
}
