namespace RaltaDor.IceNet.Client.Studio.UI.Configuration
{
    /// <summary>
    /// The switches set from the command line (-experimental, -dev, -debug).
    /// </summary>
    public static class ConfigurationHelper
    {
        public static bool EnableExperimentalFeatures { get; set; }

        public static bool EnableDebugMode { get; set; }
    }
}
