/*
 * Data contracts that the DataContract serializers of System.Runtime.Serialization write and read
 * for the employee exchange, with ServiceBus holding the list of Employee. DateTime members are
 * excluded by IgnoreDataMember, and a string member carries each date under the same name.
 * OnSerializing hooks fill those strings from the dates before writing, and OnDeserialized hooks
 * parse them back after reading. Both directions use the static ToText and FromText of RealPerson,
 * so every date shares one format and one rule for "no date".
 */
namespace WinLohnBrowser.brimeto.json.DataContracts
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Runtime.Serialization;

    /// <summary>
    /// The employees exchanged as JSON.
    /// </summary>
    [DataContract]
    internal class ServiceBus
    {
        [DataMember]
        public List<Employee> Employees { get; set; }

        /// <summary>
        /// The data contract serializers create objects without running constructors, so after
        /// reading, Employees is null when the input has no Employees member.
        /// </summary>
        public ServiceBus()
        {
            Employees = new List<Employee>();
        }
    }

    /// <summary>
    /// One employee; the dates travel as text in the EntranceDate and LeaveDate members, as in
    /// Child.
    /// </summary>
    [DataContract]
    internal class Employee
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string ReferenceCode { get; set; }

        /// <summary>
        /// The serializer does not see this property; it is carried by EntranceDateString, which is
        /// written under the name EntranceDate.
        /// </summary>
        [IgnoreDataMember]
        public DateTime EntranceDate { get; set; }

        [DataMember(Name = "EntranceDate")]
        public string EntranceDateString { get; set; }

        [IgnoreDataMember]
        public DateTime LeaveDate { get; set; }

        [DataMember(Name = "LeaveDate")]
        public string LeaveDateString { get; set; }

        [DataMember]
        public RealPerson RealPerson { get; set; }

        [DataMember]
        public VCard VCard { get; set; }

        [DataMember]
        public SalaryExtension SalaryExtension { get; set; }

        [DataMember]
        public Department Department { get; set; }

        [DataMember]
        public Function Function { get; set; }

        [DataMember]
        public Salary Salary { get; set; }

        [DataMember]
        public List<Child> Children { get; set; }

        [DataMember]
        public BankAccount BankAccount { get; set; }

        public Employee()
        {
            Children = new List<Child>();
        }

        /// <summary>
        /// This runs before the members are written, so the strings always match the current dates.
        /// </summary>
        [OnSerializing]
        public void OnSerializing(StreamingContext context)
        {
            this.EntranceDateString = RealPerson.ToText(this.EntranceDate);
            this.LeaveDateString = RealPerson.ToText(this.LeaveDate);
        }

        [OnDeserialized]
        public void OnDeserialized(StreamingContext context)
        {
            // After reading, an empty or malformed date text becomes DateTime.MinValue.
            this.EntranceDate = RealPerson.FromText(this.EntranceDateString);
            this.LeaveDate = RealPerson.FromText(this.LeaveDateString);
        }
    }

    [DataContract]
    internal class RealPerson
    {
        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string Firstname { get; set; }

        [IgnoreDataMember]
        public DateTime BirthDate { get; set; }

        [DataMember(Name = "BirthDate")]
        public string BirthDateString { get; set; }

        [DataMember]
        public int Sex { get; set; }

        [DataMember]
        public int CivilStatus { get; set; }

        [DataMember]
        public string NationalityCode { get; set; }

        [DataMember]
        public string HomeTown { get; set; }

        [OnSerializing]
        public void OnSerializing(StreamingContext context)
        {
            this.BirthDateString = ToText(this.BirthDate);
        }

        [OnDeserialized]
        public void OnDeserialized(StreamingContext context)
        {
            this.BirthDate = FromText(this.BirthDateString);
        }

        /// <summary>
        /// DateTime.MinValue (no date) is written as an empty text and read back from it.
        /// </summary>
        internal static string ToText(DateTime dt)
        {
            // An unset DateTime is MinValue and is written as "", not as a date text.
            return dt == DateTime.MinValue ? "" : dt.ToString(Constants.DateTimeFormat, CultureInfo.InvariantCulture);
        }

        internal static DateTime FromText(string text)
        {
            DateTime dt;
            // The text must match Constants.DateTimeFormat exactly under the invariant culture,
            // and anything else gives MinValue, so a malformed date reads back the same as no
            // date.
            if (String.IsNullOrEmpty(text) || !DateTime.TryParseExact(text, Constants.DateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                return DateTime.MinValue;
            return dt;
        }
    }

    [DataContract]
    internal class VCard
    {
        [DataMember]
        public string Street { get; set; }

        [DataMember]
        public string ZipCode { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public int StateCode { get; set; }

        [DataMember]
        public string CountryCode { get; set; }
    }

    [DataContract]
    internal class SalaryExtension
    {
        [DataMember]
        public string SocialInsuranceID { get; set; }

        [DataMember]
        public string AHVNr { get; set; }
    }

    [DataContract]
    internal class Function
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Description { get; set; }
    }

    [DataContract]
    internal class Salary
    {
        [DataMember]
        public decimal MonthlyWage { get; set; }

        [DataMember]
        public decimal HourlyWage { get; set; }
    }
}
