// Stand-in for the maker's licence server. There is no licence service here: every code is
// refused, so the program can never become registered.
using log4net;

namespace Zenvitor.CommUtilities.Native
{
    public static class LicenceServer
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(LicenceServer));

        /// <summary>Always false: the code is refused.</summary>
        public static bool Verify(string email, string code)
        {
            log.InfoFormat("Licence server stand-in: code for \"{0}\" refused.", email ?? "");
            return false;
        }
    }
}
