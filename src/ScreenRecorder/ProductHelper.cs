using Zenvitor.CommUtilities;

namespace Zenvitor.ScreenRecorder
{
    public static class ProductHelper
    {
        /// <summary>
        /// The product's name in the current language (menu texts of the Tools menu).
        /// </summary>
        public static string GetProductName(CommProduct.enumProductID id)
        {
            return CommProduct.GetProductInfo(id, AppConfig.AppLanguage, AppConfig.AppType).Name;
        }
    }
}
