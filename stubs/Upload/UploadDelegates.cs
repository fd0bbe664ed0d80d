// Stand-in for the maker's upload library (Zenvitor.Net.Upload): the delegates of the uploading
// events. They live in the program's namespace because IUpload (IUpload.cs, no usings) names them.
namespace Zenvitor.ScreenRecorder
{
    /// <summary>Raised once when a transfer begins.</summary>
    public delegate void UploadingBeginHandler();

    /// <summary>Raised while sending; percent is 0..100.</summary>
    public delegate void UploadingProgressChangedHandler(double percent);

    /// <summary>
    /// Raised once at the end. result 0 is success and param is then the address of the uploaded
    /// file; otherwise param is the error message. type is the destination key (YOUTUBE, FTP,
    /// SHOWMORE, RECCLOUD). showTip false means a silent end (the user stopped it).
    /// </summary>
    public delegate void UploadingResultGotHandler(int result, string param, string type, bool showTip);
}
