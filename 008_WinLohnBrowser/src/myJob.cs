/*
 * Declares the managed entry points into the native WinLohnDB library, plus a few domain
 * enumerations. Native handles come back as IntPtr from the WL_Create functions, get passed into
 * the record and DoDa calls, and are given back through the matching WL_Release function, since an
 * IntPtr carries no cleanup of its own. Record data moves through caller-supplied unmanaged
 * buffers rather than managed objects.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using WinLohnBrowser.brimeto.domain;
using WinLohnBrowser.Properties;

namespace WinLohnBrowser
{
    static class ctree
    {
        /// <summary>
        /// Every import uses Cdecl, so the caller cleans the stack; the declaration must match the
        /// native export or the stack is corrupted on return.
        /// </summary>
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr WL_CreateHandleIndex(String p1, String p2);
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern void WL_ReleaseHandleIndex(IntPtr handle);
        /// <summary>
        /// The optional arguments are filled in at each call site, so an omitted exclusive and fNum
        /// arrive as false and 1.
        /// </summary>
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr WL_CreateHandlePlus(String p1, String p2, bool exclusive=false, int fNum=1);
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr WL_CreateHandle(String sFileName, bool exclusive=false, int fNum=1);
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr WL_CreateHandle1(String dbFolder, String sTypeName);
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern void WL_ReleaseHandle(IntPtr handle);
        /// <summary>
        /// A bool return is marshalled as a 4-byte Win32 BOOL by default, so zero means false and
        /// any other value means true.
        /// </summary>
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool WL_CheckHandle(IntPtr handle);
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern int WL_NbrOfRec(IntPtr handle);
        /// <summary>
        /// Fills pData with the first record; calling WL_NextRecord on the same handle continues
        /// from there.
        /// </summary>
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern int WL_FirstRecord(IntPtr handle, IntPtr pData);
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern int WL_NextRecord(IntPtr handle, IntPtr pData);
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern int WL_VRecordLength(IntPtr handle);
        /// <summary>
        /// bufSiz gives the capacity of pData, which can be sized from WL_VRecordLength.
        /// </summary>
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern short WL_ReReadVRecord(IntPtr handle, IntPtr pData, int bufSiz);
        /// <summary>
        /// Works on the buffer in place over the range between lRecPosVon and lRecPosBis and takes
        /// no handle.
        /// </summary>
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern int WL_DecryptBuffer(IntPtr pBuf, int lRecPosVon, int lRecPosBis);
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool WL_GetMandant(string p1, IntPtr pData);
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern int WL_ReWriteRecord(IntPtr handle, IntPtr pData);
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern short WL_ReWriteVRecord(IntPtr handle, IntPtr pData, int bufSiz);
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern short WL_GetRecord(IntPtr handle, int idx, IntPtr ptarget, IntPtr pData);
        /// <summary>
        /// The key is passed as a string here, while WL_GetGTERecord1 takes the key as a pointer.
        /// </summary>
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern short WL_GetGTERecord(IntPtr handle, int idx, string key, IntPtr pData);
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern short WL_GetGTERecord1(IntPtr handle, int idx, IntPtr ptarget, IntPtr pData);
        /// <summary>
        /// There is no record argument, so which record is deleted depends on the handle's current
        /// position.
        /// </summary>
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern void WL_DeleteRecord(IntPtr handle);
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern void WL_DeleteVRecord(IntPtr handle);
        /// <summary>
        /// The DoDa calls go together: create with a size, add entries, hand them to a table with
        /// WL_PutDoDa, then release.
        /// </summary>
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr WL_CreateDoDa(int size);
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern void WL_AddDoDa(IntPtr DODA, string typ, string name, int dimension, int index);
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern short WL_PutDoDa(IntPtr Table, IntPtr DODA, int numfld);
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern void WL_ReleaseDoDa(IntPtr DODA);
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool WL_CheckPassword(string pwd, string sTypeName);
        /// <summary>
        /// Reads a double from the unmanaged buffer at the given byte offset.
        /// </summary>
        [DllImport("WinLohnDB", CallingConvention = CallingConvention.Cdecl)]
        public static extern double WL_MarshalDouble(IntPtr pData, int offset);
    }
}

namespace WinLohnBrowser.brimeto.domain
{
    /// <summary>
    /// Unbekannt comes first in each enum and so has the value 0, which makes it the default of any
    /// unset field of these types.
    /// </summary>
    enum Anrede { Unbekannt, Herr, Frau };
    enum Zivilstand { Unbekannt, Ledig, Verheirated, Getrennt, Geschieden, Verwitwet, EingetragenePartnerschaft, GerichtlichAufgeloestePartnerschaft, DurchTodAufgeloestePartnerschaft, DurchVerschollenerklaerungAufgeloestePartnerschaft };
    enum Beguenstigter { Unbekannt, Mitarbeiter, Fremdbeguenstigter };
    enum Auszahlungsart { Unbekannt, Bank, Post, Bar };
}
