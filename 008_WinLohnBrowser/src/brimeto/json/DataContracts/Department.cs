/*
 * Data contract pairing a department id with its description, both serialized under their property
 * names.
 */
namespace WinLohnBrowser.brimeto.json.DataContracts
{
    using System.Runtime.Serialization;

    [DataContract]
    internal class Department
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
