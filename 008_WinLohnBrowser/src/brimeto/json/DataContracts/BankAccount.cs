/*
 * Data contract for one bank account record; a data contract serializer writes and reads each of
 * the five properties under its own property name.
 */
namespace WinLohnBrowser.brimeto.json.DataContracts
{
    using System.Runtime.Serialization;

    [DataContract]
    internal class BankAccount
    {
        [DataMember]
        public int BCNumber { get; set; }

        [DataMember]
        public int Location { get; set; }

        [DataMember]
        public string Account { get; set; }

        [DataMember]
        public string IBAN { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
