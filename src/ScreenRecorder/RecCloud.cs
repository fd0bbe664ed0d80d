using Zenvitor.Net.Upload;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// The program's cloud (the ShowMore cloud under its newer name). Its pages are served by the
    /// local stand-in server named by AppConfig.ServiceHost.
    /// </summary>
    public static class RecCloud
    {
        /// <summary>Page that lists the user's cloud uploads; "?uniqid=id" picks one.</summary>
        public static string Manage
        {
            get { return UploadServer.BaseUrl + "/reccloud/manage"; }
        }

        public static class CommInfo
        {
            public static string Name
            {
                get { return "RecCloud"; }
            }
        }
    }
}
