// Stand-in for the licence server client of the _belmeVia.K2 library (not in the repository, not served). It is a
// licence service and is not rebuilt: every request is refused.
using System;
using System.Threading.Tasks;

namespace _belmeVia.K2.Server
{
    public enum ProductCheckType
    {
        None,
        Valid,
        Invalid
    }

    public class K2Server
    {
        public Task<bool> LockCAL(string user, string server, short maxUsers)
        {
            return Task.FromResult(false);
        }

        public Task<bool> UnlockCAL(string user)
        {
            return Task.FromResult(false);
        }

        public Task<bool> AddUser(string user, string product, bool noCALMsg, ProductCheckType productChecked, bool functionalityChecked, string functionality)
        {
            return Task.FromResult(false);
        }

        public Task<bool> IsValidEscapeToken(string configurationId, string hostId, string clientToken, DateTime escapeTo, string serverToken)
        {
            return Task.FromResult(false);
        }
    }

    public class K2Server_MAGO4 : K2Server
    {
    }
}
