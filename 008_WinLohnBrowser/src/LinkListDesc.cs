/*
 * Describes how a field of a detail record links to a target data file, the struct type held
 * there, a display name and a copy mode. The constructor only stores its arguments and fills in
 * None and 8000 when the last two are omitted. The static MA_HAUPT array holds the fifteen links
 * of the main list.
 */
using System;

namespace WinLohnBrowser
{
    public class LinkListDesc
    {
        /// <summary>
        /// As a byte it cannot exceed 255; the table numbers its entries 1 to 15, and nothing
        /// checks for duplicates.
        /// </summary>
        public byte m_index;               // 0-255 index in der Liste
        public string m1_Field;            // feldname im detail
        /// <summary>
        /// Several links may share one file: l_salaer, l_reswert and l_reshidden all point to
        /// pl_00014.dat with the same struct type.
        /// </summary>
        public string m2_FileName;         // zieldatei
        /// <summary>
        /// Holds the type itself, not an instance; every table entry uses a type nested in
        /// CTStruct.
        /// </summary>
        public Type m2_StructType;       // struktur typ
        public string m2_FriendlyName;     // zeigename in der combobox
        public EVarRecType m2_bIsVar;      // typ des zugeordneten record felds
        /// <summary>
        /// Entries that omit this get 8000, e.g. l_funktion; the address, phone and postal-code
        /// entries pass 80.
        /// </summary>
        public int m2_varlen;              // dimension des ziel arrays

        public LinkListDesc(byte index, string LLField, string FileName2, Type StructType2, string FriendlyName2, EVarRecType var = EVarRecType.None, int varlen = 8000)
        {
            m_index = index;
            m1_Field = LLField;
            m2_FileName = FileName2;
            m2_StructType = StructType2;
            m2_FriendlyName = FriendlyName2;
            m2_bIsVar = var;
            m2_varlen = varlen;
        }

        /// <summary>
        /// The entries that pass String here are l_funktion, l_ffunktion, l_abteilung, l_adr,
        /// l_tel, l_wohnort and l_reswerttxt; all others fall back to None.
        /// </summary>
        public enum EVarRecType
        {
            None = 0,       // kein kopieren
            String = 1      // kopieren max string bis *varlen oder chr0
        }

        // inhalt des link browsers
        public static LinkListDesc[] MA_HAUPT = {
            new LinkListDesc(1, "l_funktion", "pl_00006.dat", typeof(CTStruct.tagMINRECSTRU), "Funktion", LinkListDesc.EVarRecType.String),
            new LinkListDesc(2, "l_ffunktion", "pl_00007.dat", typeof(CTStruct.tagMINRECSTRU), "Führungsfunktion", LinkListDesc.EVarRecType.String),
            new LinkListDesc(3, "l_abteilung", "pl_00008.dat", typeof(CTStruct.tagMINRECSTRU), "Abteilung", LinkListDesc.EVarRecType.String),
            new LinkListDesc(4, "l_verguet", "pl_00019.dat", typeof(CTStruct.VERGUETRECSTRU), "Verguetung"),
            new LinkListDesc(5, "l_einaustritt", "pl_00013.dat", typeof(CTStruct.EINAUSTRITTRECSTRU), "Eintritt & Austritt"),
            new LinkListDesc(6, "l_adr", "pl_00002.dat", typeof(CTStruct.ADRESSRECSTRU), "Adresse", LinkListDesc.EVarRecType.String,80),
            new LinkListDesc(7, "l_tel", "pl_00004.dat", typeof(CTStruct.TELRECSTRU), "Telefonnummern", LinkListDesc.EVarRecType.String,80),
            new LinkListDesc(8, "l_wohnort", "pl_PLZort.dat", typeof(CTStruct.PLZORTRECSTRU), "Postleitzahl / Ort", LinkListDesc.EVarRecType.String,80),
            new LinkListDesc(9, "l_persgeschzus", "pl_00011.dat", typeof(CTStruct.tagMINRECSTRU), "GeschäftsDaten (AutoNr,SchlüsselNr,etc)"),
            new LinkListDesc(10, "l_salaer", "pl_00014.dat", typeof(CTStruct.tagSALAERRECSTRU), "SalärFelderWerte       (5500,100,)"),
            new LinkListDesc(11, "l_reswert", "pl_00014.dat", typeof(CTStruct.tagSALAERRECSTRU), "Reservewerte (SalärFelderWerte)"),
            new LinkListDesc(12, "l_reshidden", "pl_00014.dat", typeof(CTStruct.tagSALAERRECSTRU), "Reservewerte hidden (SalärFelderWerte)"),
            new LinkListDesc(13, "l_reswertdate", "pl_00023.dat",typeof(CTStruct.PERSRESDATERECSTRU), "Datumsfelder"),
            new LinkListDesc(14, "l_reswerttxt", "pl_00024.dat", typeof(CTStruct.PERSRESTXTRECSTRU), "CResTextRec", LinkListDesc.EVarRecType.String),
            new LinkListDesc(15, "l_lohncode", "pl_lohncoderec2.dat", typeof(CTStruct.LOHNCODERECSTRU2), "Lohncode")
        };
    }
}
