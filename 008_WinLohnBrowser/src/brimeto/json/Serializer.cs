using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using WinLohnBrowser.brimeto.json.DataContracts;

namespace WinLohnBrowser.brimeto.json
{
    /// <summary>
    /// ServiceBus to and from UTF-8 JSON; on failure the result is null and error holds the reason.
    /// </summary>
    internal static class Serializer
    {
        public static string SerializeServiceBus(ServiceBus serviceBus, out string error)
        {
            error = null;
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    new DataContractJsonSerializer(typeof(ServiceBus)).WriteObject(ms, serviceBus);
                    return Encoding.UTF8.GetString(ms.ToArray());
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return null;
            }
        }

        public static ServiceBus DeserializeServiceBus(string json, out string error)
        {
            error = null;
            try
            {
                using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(json)))
                {
                    return (ServiceBus)new DataContractJsonSerializer(typeof(ServiceBus)).ReadObject(ms);
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return null;
            }
        }
    }

    /// <summary>
    /// Codes of the JSON exchange for the payroll program's values.
    /// </summary>
    internal static class CodeMapper
    {
        /// <summary>
        /// 1 male, 2 female, 0 unknown.
        /// </summary>
        public static int Geschlecht(domain.Anrede anrede)
        {
            switch (anrede)
            {
                case domain.Anrede.Herr: return 1;
                case domain.Anrede.Frau: return 2;
            }
            return 0;
        }

        /// <summary>
        /// The civil status in the order of the enum, 0 unknown.
        /// </summary>
        public static int Zivilstand(domain.Zivilstand zivilstand)
        {
            return (int)zivilstand;
        }
    }
}
