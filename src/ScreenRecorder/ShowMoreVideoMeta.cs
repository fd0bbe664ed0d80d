using Zenvitor.CommUtilities.Showmore;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// What ShowMoreUploadForm collects for a cloud upload (title, description, category, privacy).
    /// </summary>
    public class ShowMoreVideoMeta
    {
        public string FilePath { get; set; }
        public string Title { get; set; }
        public string Desc { get; set; }
        public string Password { get; set; }
        public CategoryInfo Category { get; set; }
        public enumVideoPermission Permission { get; set; }
    }
}
