/*
 * Child record whose birth date is serialized as text: the serializer skips the DateTime property,
 * and the two callbacks copy it to or from the string member named BirthDate.
 */
namespace WinLohnBrowser.brimeto.json.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using System.Globalization;

    [DataContract]
    internal class Child
    {
        [IgnoreDataMember]
        public DateTime BirthDate { get; set; }

        [DataMember(Name = "BirthDate")]
        public string BirthDateString { get; set; }

        [DataMember]
        public string FullName { get; set; }

        [OnSerializing]
        public void OnSerializing(StreamingContext context)
        {
            DateTime dt = this.BirthDate;
            if (dt != null)
            {
                // Strips the time of day and marks the date as UTC before formatting, so the
                // object itself changes; a 14:30 local value becomes midnight UTC of that day.
                this.BirthDate = new DateTime(this.BirthDate.Year, this.BirthDate.Month, this.BirthDate.Day, 0, 0, 0, DateTimeKind.Utc);
                this.BirthDateString = this.BirthDate.ToString(Constants.DateTimeFormat, CultureInfo.InvariantCulture);
            }
        }

        [OnDeserialized]
        public void OnDeserialized(StreamingContext context)
        {
            try
            {
                // Empty or missing text gives DateTime.MinValue, as does text not matching
                // Constants.DateTimeFormat (caught below), instead of failing deserialization.
                if (String.IsNullOrEmpty(this.BirthDateString))
                {
                    this.BirthDate = DateTime.MinValue;
                }
                else
                {
                    this.BirthDate = DateTime.ParseExact(this.BirthDateString, Constants.DateTimeFormat, CultureInfo.InvariantCulture);
                }
            }
            catch (FormatException)
            {
                this.BirthDate = DateTime.MinValue;
            }
        }

    }
}
