/*
 * Builds each web page address the program opens by appending a fixed path to Base every time a
 * property is read.
 */
namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Every web address the program opens, all built from one base address.
    /// </summary>
    public static class Urls
    {
        /// <summary>
        /// Because this is a const, its value is copied into any assembly compiled against it, so
        /// such assemblies must be rebuilt after a change.
        /// </summary>
        public const string Base = "https://www.videopower.example";

        public static string HomePage { get { return Base + "/screen-recorder"; } }
        /// <summary>
        /// This is the same page as PurchaseBuyNow with a from=main query added.
        /// </summary>
        public static string PurchaseOnMainUI { get { return Base + "/purchase?from=main"; } }
        public static string PurchaseBuyNow { get { return Base + "/purchase"; } }
        public static string PurchaseRenew { get { return Base + "/purchase/renew"; } }
        public static string Download { get { return Base + "/download"; } }
        public static string Support { get { return Base + "/support"; } }
        public static string Tutorial { get { return Base + "/screen-recorder/tutorial"; } }
        public static string Forum { get { return Base + "/forum"; } }
        /// <summary>
        /// From here down, every address lies under /products.
        /// </summary>
        public static string ZenvitorStore { get { return Base + "/products"; } }
        public static string ApowerMirror { get { return Base + "/products/apowermirror"; } }
        public static string VideoConverter { get { return Base + "/products/online-video-converter"; } }
        public static string OnlineVideoEditor { get { return Base + "/products/online-video-editor"; } }
        public static string VelreDexIPhoneScreenRecorder { get { return Base + "/products/iphone-screen-recorder"; } }
        public static string VelreDexPDFConverter { get { return Base + "/products/pdf-converter"; } }
        public static string VelreDexVideoKeeper { get { return Base + "/products/video-keeper"; } }
        public static string VelreDexVideoMaster { get { return Base + "/products/video-master"; } }
    }
}
