namespace UPService.Properties
{
    /// <summary>
    /// The texts of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("UPService.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string noDBOwnerLogin
        {
            get { return ResourceManager.GetString("noDBOwnerLogin"); }
        }

        internal static string noDBServerLoginPassword
        {
            get { return ResourceManager.GetString("noDBServerLoginPassword"); }
        }

        internal static string noUPOnLine
        {
            get { return ResourceManager.GetString("noUPOnLine"); }
        }

        internal static string badverUPOnLine
        {
            get { return ResourceManager.GetString("badverUPOnLine"); }
        }

        internal static string noWorker
        {
            get { return ResourceManager.GetString("noWorker"); }
        }

        internal static string noWorkerUPOnLineParameters
        {
            get { return ResourceManager.GetString("noWorkerUPOnLineParameters"); }
        }

        internal static string disabledWorkerNotifiyCheck
        {
            get { return ResourceManager.GetString("disabledWorkerNotifiyCheck"); }
        }

        internal static string noWorkerRequestHandled
        {
            get { return ResourceManager.GetString("noWorkerRequestHandled"); }
        }
    }
}
