/*
 * Data contract for one connection entry, a type code with its description and value, each
 * serialized under its property name.
 */
namespace WinLohnBrowser.brimeto.json.DataContracts
{
    using System.Runtime.Serialization;

    [DataContract]
    internal class Connection
    {
        [DataMember]
        public int Type { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
