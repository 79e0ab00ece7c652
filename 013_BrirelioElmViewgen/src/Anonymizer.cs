using System.Xml;
using Brirelio.Elm.Viewgen.Shared;

namespace Brirelio.Elm.Viewgen.Plugin.Anonymizer.sd20051002
{
    /// <summary>
    /// Replaces the personal data of every person of a 2005-10-02 salary declaration in the loaded
    /// document: names, insurance and employee numbers, day and month of birth and the street. The
    /// salaries stay, so the reports still add up. Persons of other versions are left as they are.
    /// </summary>
    public class Anonymizer
    {
        public void Anonymize(ViewgenDocument vd)
        {
            int number = 0;
            foreach (XmlNode person in vd.GetPersons())
            {
                number++;
                foreach (XmlElement element in ((XmlElement)person).GetElementsByTagName("*", Constants.NS_SD_V22))
                {
                    switch (element.LocalName)
                    {
                        case "Lastname":
                            element.InnerText = "Person " + number;
                            break;
                        case "Firstname":
                            element.InnerText = "Anonymous";
                            break;
                        case "SV-AS-Number":
                            element.InnerText = "756.0000.0000." + number.ToString("00");
                            break;
                        case "AHV-AVS-Number":
                            element.InnerText = "000.00.000." + number.ToString("000");
                            break;
                        case "EmployeeNumber":
                            element.InnerText = number.ToString();
                            break;
                        case "DateOfBirth":
                            // The year stays: it decides whether a person owes AHV contributions.
                            element.InnerText = element.InnerText.Substring(0, 4) + "-01-01";
                            break;
                        case "Street":
                            if (element.ParentNode.ParentNode.LocalName == "Particulars")
                            {
                                element.InnerText = "Street " + number;
                            }
                            break;
                    }
                }
            }
        }
    }
}
