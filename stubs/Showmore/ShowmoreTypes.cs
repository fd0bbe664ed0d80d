// Replacement for the maker's ShowMore cloud library (Zenvitor.CommUtilities.Showmore): the data
// types of a cloud upload.
using System;

namespace Zenvitor.CommUtilities.Showmore
{
    /// <summary>Both spellings name the same four levels.</summary>
    public enum enumVideoPermission
    {
        Public = 0,
        Unlisted = 1,
        Password = 2,
        Private = 3,
        permission_public = Public,
        permission_unlisted = Unlisted,
        permission_password = Password,
        permission_private = Private
    }

    public class CategoryInfo
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
    }

    public class TaskInfo
    {
        public string FileName { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Password { get; set; }
        public CategoryInfo Category { get; set; }
        public enumVideoPermission Permission { get; set; }
        /// <summary>True: the video stays unpublished until UpdateInfo sends its details.</summary>
        public bool ManualPublish { get; set; }
    }

    public class TaskCreatedEventArgs : EventArgs
    {
        public string TaskId { get; set; }
    }

    public class UploadProgressChangedEventArgs : EventArgs
    {
        public int ProgressPercentage { get; set; }
    }

    public class UploadCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// Null on success. A refusal by the server carries the server's JSON answer as its
        /// message, so ToString() ends with that JSON.
        /// </summary>
        public Exception Error { get; set; }
        public string VideoUrl { get; set; }
        public string PlayUrl { get; set; }
    }
}
