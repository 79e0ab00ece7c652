/*
 * Declares the byte layout of each data file's fixed-length record, one struct per file, so that a
 * record's bytes map onto the struct's fields. Every struct uses sequential layout with Pack = 1,
 * so fields lie back to back in declaration order with no padding. A field's byte offset is
 * therefore the sum of the sizes before it: int 4, short 2, double 8, and a ByValTStr string
 * exactly its SizeConst bytes. Reordering fields or changing a type or a SizeConst shifts every
 * later field and misreads every record of that file. The structs hold data only and declare no
 * methods.
 */
using System;
using System.Runtime.InteropServices;

namespace WinLohnBrowser
{
    /// <summary>
    /// Record layouts of the payroll data files, read through WinLohnDB into these structs and by
    /// DBclass.InitCtreeTable into DataTables whose columns are the field names. Every record
    /// starts with its int key, the index the files are read by. Strings are fixed ANSI fields.
    /// </summary>
    public static class CTStruct
    {
        // pl_linklist.dat: one node of a linked list from a person field to its target records
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct tagLINKEDLISTRECSTRU
        {
            /// <summary>
            /// 12 bytes in all: key at offset 0, next_key at 4, target_key at 8.
            /// </summary>
            public int key;
            public int next_key;
            public int target_key;
        }

        // pl_00001.dat: person master
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct PERSONRECSTRU
        {
            /// <summary>
            /// 196 bytes in all; the offsets noted on the fields below are sums of the sizes before
            /// them, for example pnr starts at 4 + 2 = 6.
            /// </summary>
            public int key;
            public short id;
            /// <summary>
            /// Occupies bytes 6 to 17 whatever the string's length. With CharSet.Ansi each
            /// character is one byte in the system ANSI code page, and reading stops at the first
            /// zero byte.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)] public string pnr;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)] public string name;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)] public string vorname;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)] public string kuerzel;
            public short c_anrede;
            /// <summary>
            /// Starts at offset 108. The string and short fields before it happen to leave it on a
            /// 4-byte boundary, which Pack = 1 does not require.
            /// </summary>
            public int c_status;
            public short c_zivilstand;
            /// <summary>
            /// Starts at offset 114, just after the two-byte c_zivilstand. This int is not 4-byte
            /// aligned, which is why Pack = 1 matters here.
            /// </summary>
            public int gebdat;
            /// <summary>
            /// Bytes 118 to 133; the k_ ints that follow start at 134.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string ahv_nr;
            public int k_Landsmann;
            public int k_heimatort;
            public int k_auslbewilligung;
            public int k_ehe_partner;
            /// <summary>
            /// Eleven consecutive ints fill bytes 150 to 193. Inserting one more int among them
            /// would move elm_ohne_bvg_code from 194 to 198 and grow the record to 200 bytes.
            /// </summary>
            public int l_adr;
            public int l_adr2;
            public int l_einaustritt;
            public int l_funktion;
            public int l_abteilung;
            public int l_reswert;
            public int l_reswertdate;
            public int l_reswerttxt;
            public int l_salaer;
            public int l_wohnort;
            public int l_wohnort2;
            /// <summary>
            /// Last field, at offset 194; the record ends at byte 196.
            /// </summary>
            public short elm_ohne_bvg_code;
        }

        // pl_00003.dat: additional person data
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct PERSZUSRECSTRU
        {
            /// <summary>
            /// 28 bytes: key 0, perskey 4, soznr 8 to 27.
            /// </summary>
            public int key;
            public int perskey;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public string soznr;
        }

        // pl_bewilligung.dat: residence permits
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct BEWILLIGUNGRECSTRU
        {
            public int key;
            /// <summary>
            /// The record is 6 bytes. Under default packing the int key would round the struct's
            /// size up to 8, so its marshalled size would no longer match the 6-byte record.
            /// </summary>
            public short aufenhaltsbew;
        }

        // pl_partner.dat: marriage partners
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct PARTNERRECSTRU
        {
            public int key;
            /// <summary>
            /// 8 bytes: two ints.
            /// </summary>
            public int ehedat;
        }

        // pl_kinder.dat: children, key is the person key
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct KINDERRECSTRU
        {
            /// <summary>
            /// 102 bytes: kind_vorname 4 to 63, kind_geb_dat 64, soznr 68 to 87, sex 88, then the
            /// three ints at 90, 94 and 98. Those three ints are unaligned and rely on Pack = 1.
            /// </summary>
            public int key;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 60)] public string kind_vorname;
            public int kind_geb_dat;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public string soznr;
            public short sex;
            public int kind_az_bezug_von;
            public int kind_az_bezug_bis;
            public int kind_kg_bezug_bis;
        }

        // pl_firma.dat: the company
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct FIRMARECSTRU
        {
            /// <summary>
            /// 130 bytes: name 4 to 63, strasse 64 to 123, k_ort 124, fak_verband 128.
            /// </summary>
            public int key;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 60)] public string name;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 60)] public string strasse;
            public int k_ort;
            public short fak_verband;
        }

        // pl_firmatext.dat: company texts and constants by id (constants are ";" lists)
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct FIRMATEXTRECSTRU
        {
            /// <summary>
            /// 84 bytes. A text longer than the 80 bytes of this field does not fit in one record.
            /// </summary>
            public int key;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)] public string text;
        }

        // pl_param.dat: parameters by id
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct PARAMRECSTRU
        {
            /// <summary>
            /// The same 84-byte shape as the company text record: an int key and an 80-byte string.
            /// </summary>
            public int key;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)] public string wert;
        }

        // pl_vers2.dat: insurances of the company by vers_nr (0 AHV, 1/6 UVG, 9+canton FAK, 37 FAK association)
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct VERS2RECSTRU
        {
            /// <summary>
            /// 126 bytes: vers_nr 4, nummer 6 to 25, kunden_nr 26 to 45, policen_nr 46 to 65, name
            /// 66 to 125.
            /// </summary>
            public int key;
            public short vers_nr;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public string nummer;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public string kunden_nr;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public string policen_nr;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 60)] public string name;
        }

        // pl_vl2vr2.dat: contracts (versicherung 0 UVGZ, 1 KTG, 2 BVG)
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct VL2VR2RECSTRU
        {
            /// <summary>
            /// 30 bytes: versicherung 4, police 6 to 25, and the int versicherer at 26, unaligned.
            /// </summary>
            public int key;
            public short versicherung;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public string police;
            public int versicherer;
        }

        // pl_versicherer.dat: insurers
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct VERSICHERERRECSTRU
        {
            /// <summary>
            /// 104 bytes: nummer 4 to 23, kundenNr 24 to 43, name 44 to 103.
            /// </summary>
            public int key;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public string nummer;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public string kundenNr;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 60)] public string name;
        }

        // pl_land.dat: countries
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct LANDRECSTRU
        {
            /// <summary>
            /// 48 bytes: iso 4 to 7, name 8 to 47.
            /// </summary>
            public int key;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)] public string iso;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)] public string name;
        }

        // pl_journal.dat: wage postings of a person per month
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct BUCHUNGRECSTRU
        {
            /// <summary>
            /// 24 bytes: jahr 8 and monat 10 are two shorts, loa 12, betrag 16 to 23 as an 8-byte
            /// double.
            /// </summary>
            public int key;
            public int perskey;
            public short jahr;
            public short monat;
            public int loa;
            public double betrag;
        }

        // pl_arbeitsplatz.dat: workplaces of the persons
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct APLRECSTRU
        {
            /// <summary>
            /// 140 bytes: bezeichnung 16 to 55, bur_nr 56 to 67, strasse 68 to 127, k_ort 128,
            /// std_pro_woche 132. Default packing would push the double to 136.
            /// </summary>
            public int key;
            public int perskey;
            public int von;
            public int bis;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)] public string bezeichnung;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)] public string bur_nr;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 60)] public string strasse;
            public int k_ort;
            public double std_pro_woche;
        }

        // pl_00002.dat: street addresses
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ADRESSRECSTRU
        {
            /// <summary>
            /// 84 bytes: key and an 80-byte string.
            /// </summary>
            public int key;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)] public string strasse;
        }

        // pl_00004.dat: telephone numbers
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct TELRECSTRU
        {
            /// <summary>
            /// The same 84-byte layout as the street address record.
            /// </summary>
            public int key;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)] public string nummer;
        }

        // pl_00006.dat, pl_00007.dat, pl_00008.dat: key records with their text as variable data
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct tagMINRECSTRU
        {
            /// <summary>
            /// The struct covers only the first 4 bytes of these records, so its size says nothing
            /// about the record's full length.
            /// </summary>
            public int key;
        }

        // pl_00019.dat: remunerations
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct VERGUETRECSTRU
        {
            /// <summary>
            /// 16 bytes: code 4, wert 8 to 15.
            /// </summary>
            public int key;
            public int code;
            public double wert;
        }

        // pl_00013.dat: entry and withdrawal (yyyymmdd, austritt 0 = still employed)
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct EINAUSTRITTRECSTRU
        {
            /// <summary>
            /// 12 bytes: eintritt 4, austritt 8.
            /// </summary>
            public int key;
            public int eintritt;
            public int austritt;
        }

        // pl_PLZort.dat: postcodes and places
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct PLZORTRECSTRU
        {
            /// <summary>
            /// 60 bytes: plz 4 to 11, ort 12 to 51, kt 52, land 54 to 57, Gemeindenummer 58.
            /// </summary>
            public int key;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)] public string plz;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)] public string ort;
            public short kt;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)] public string land;
            public short Gemeindenummer;
        }

        // pl_00014.dat: salary fields and reserve values (code, value)
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct tagSALAERRECSTRU
        {
            /// <summary>
            /// The same 16-byte shape as the remuneration record: key, code and an 8-byte double.
            /// </summary>
            public int key;
            public int code;
            public double wert;
        }

        // pl_00023.dat: reserve dates (code, yyyymmdd)
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct PERSRESDATERECSTRU
        {
            /// <summary>
            /// 12 bytes: three ints.
            /// </summary>
            public int key;
            public int code;
            public int datum;
        }

        // pl_00024.dat: reserve texts (code, text)
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct PERSRESTXTRECSTRU
        {
            /// <summary>
            /// 68 bytes: code 4, text 8 to 67.
            /// </summary>
            public int key;
            public int code;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 60)] public string text;
        }

        // pl_lohncoderec2.dat: wage-code periods of a person (typ 0 language, 1 AHV, 2 UVG, 3 UVGZ, 4 KTG, 5 BVG, 6 FAK)
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct LOHNCODERECSTRU2
        {
            /// <summary>
            /// 28 bytes: typ 8, von 10, bis 14, wert 18, ist_suva 22, persgruppe 24 to 27. The
            /// three ints after typ are unaligned.
            /// </summary>
            public int key;
            public int perskey;
            public short typ;
            public int von;
            public int bis;
            public int wert;
            public short ist_suva;
            /// <summary>
            /// 4 bytes wide, the same width as persgruppe in the insurance-solution records.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)] public string persgruppe;
        }

        // pl_loa.dat: wage types with their duty flags
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct LOA_RECSTRU
        {
            /// <summary>
            /// 48 bytes: m_pflichtig 4, text 8 to 47.
            /// </summary>
            public int key;
            public int m_pflichtig;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)] public string text;
        }

        // pl_bvgzpers.dat: BVG basis per person
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct BVG_BERECHPERS_RECSTRU
        {
            /// <summary>
            /// 18 bytes: istFreigegeben 8, and bvgBasisUebermittlung at 10 to 17, a double that
            /// Pack = 1 leaves unaligned.
            /// </summary>
            public int key;
            public int perskey;
            public short istFreigegeben;
            public double bvgBasisUebermittlung;
        }

        // pl_versloes2.dat: insurance solutions
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct VERSICHERUNGSLOESUNG_REC2
        {
            /// <summary>
            /// 70 bytes: versicherung 4, persgruppe 6 to 9, beschreibung 10 to 69.
            /// </summary>
            public int key;
            public short versicherung;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)] public string persgruppe;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 60)] public string beschreibung;
        }

        // pl_VersLoesToPersonRec.dat: person to insurance solution
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct VERSLOESTOPERSON_RECSTRU
        {
            /// <summary>
            /// 12 bytes: person 4, persgruppe 8 to 11.
            /// </summary>
            public int key;
            public int person;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)] public string persgruppe;
        }

        // pl_buchungskreise.dat: payroll units
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct BUCHUNGSKREIS_RECSTRU
        {
            /// <summary>
            /// 64 bytes: key and a 60-byte string.
            /// </summary>
            public int key;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 60)] public string bezeichnung;
        }

        // pl_ST003.dat: statistic data per person
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct STATISTIK_PERS_RECSTRU
        {
            /// <summary>
            /// 10 bytes: three shorts after the key.
            /// </summary>
            public int key;
            public short BIGA_Ausbildung;
            public short BIGA_Berufl_Stell;
            public short BIGA_Lohnform;
        }

        // pl_ST012.dat: BFS numbers
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct BFSRECSTRU
        {
            /// <summary>
            /// 8 bytes: two ints.
            /// </summary>
            public int key;
            public int bfsnr;
        }

        // pl_nla2.dat: salary certificate fields to wage types
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct NLA_ZUORD_RECSTRU2
        {
            /// <summary>
            /// 72 bytes: feld_id 4, loa_key 8, text 12 to 71.
            /// </summary>
            public int key;
            public int feld_id;
            public int loa_key;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 60)] public string text;
        }

        // pl_nlah.dat: salary certificate header per person (pkey 0 = general entry)
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct NLA_HEADER_RECSTRU
        {
            /// <summary>
            /// 294 bytes. The three 2-byte codes occupy 8 to 13 and OtherFringeBenefits 14 to 73,
            /// followed by short/int pairs at 74, 76, 80, 82 and 84 and two shorts at 88 and 90.
            /// StaffShareThirdCompany runs from 92 to 151, the doubles sit at 152 and 160, then a
            /// short at 168, an int at 170, and Bemerkungen from 174 to 293.
            /// </summary>
            public int key;
            public int pkey;
            /// <summary>
            /// Only 2 bytes wide, like Code_F and Code_G.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)] public string Code_A;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)] public string Code_F;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)] public string Code_G;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 60)] public string OtherFringeBenefits;
            public short spesen_Kt;
            public int spesen_Datum;
            public short Rz52einhalten;
            public short PrivatePartCompanyCar_Kt;
            public int PrivatePartCompanyCar_Datum;
            public short CompanyCarClarify;
            public short Auto08Proz;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 60)] public string StaffShareThirdCompany;
            public double Kinderzulagen;
            public double RelocationCosts;
            public short StaffShareMarketValue_Kt;
            public int StaffShareMarketValue_Datum;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 120)] public string Bemerkungen;
        }

        // pl_noincsharereason.dat: reasons for staff shares without taxable income
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct SHARE_NOINCOME_REASON_RECSTRU
        {
            /// <summary>
            /// 12 bytes: four shorts after the key.
            /// </summary>
            public int key;
            public short AnwartschaftlicheRechte;
            public short Verausserungssperre;
            public short NichtBewertbareOptionen;
            public short GesperrteMitarbeiteroptionen;
        }

        // pl_auszahlung.dat: payment register of a person
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct AUSZAHLUNGRECSTRU
        {
            /// <summary>
            /// 198 bytes: art 8, beguenstigter 10, prio 12, clearing 14 to 25, pckonto 26 to 45,
            /// konto 46 to 75, iban 76 to 109, bank 110 to 149, bankplz 150 to 157, bankort 158 to
            /// 197.
            /// </summary>
            public int key;
            public int perskey;
            public short art;
            public short beguenstigter;
            public short prio;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)] public string clearing;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public string pckonto;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public string konto;
            /// <summary>
            /// 34 bytes wide; like every string here it takes its full width in the record even
            /// when the value is shorter.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 34)] public string iban;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)] public string bank;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)] public string bankplz;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)] public string bankort;
        }
    }
}
