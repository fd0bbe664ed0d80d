// Replacement for the maker's shared link holder (Zenvitor.CommUtilities.CommInfo): the purchase
// and renewal pages the account library opens. The program sets them at start.
namespace Zenvitor.CommUtilities
{
    public static class CommInfo
    {
        public class UrlInfoData
        {
            public string Order { get; set; } = "";
            public string Renew { get; set; } = "";
        }

        public static readonly UrlInfoData UrlInfo = new UrlInfoData();
    }
}
