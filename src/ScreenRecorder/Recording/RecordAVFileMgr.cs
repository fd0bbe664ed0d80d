using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using log4net;
using Newtonsoft.Json;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// The list of recorded files, newest first, kept as JSON in the config folder.
    /// </summary>
    internal static class RecordAVFileMgr
    {
        public const string StoreFileName = "RecordFiles.json";

        private static readonly ILog log = LogManager.GetLogger(typeof(RecordAVFileMgr));
        private static readonly object sync = new object();
        private static List<RecordAVFile> files;

        private static string StoreFile
        {
            get { return Path.Combine(AppConfig.ConfigDirectory, StoreFileName); }
        }

        /// <summary>
        /// The recorded files, newest first (read from the store on first use).
        /// </summary>
        public static IEnumerable<RecordAVFile> Files
        {
            get
            {
                lock (sync)
                {
                    EnsureLoaded();
                    return files.ToArray();
                }
            }
        }

        /// <summary>
        /// Reads the store again.
        /// </summary>
        public static void Load()
        {
            var loaded = new List<RecordAVFile>();
            try
            {
                if (File.Exists(StoreFile))
                {
                    loaded = JsonConvert.DeserializeObject<List<RecordAVFile>>(File.ReadAllText(StoreFile)) ?? loaded;
                }
            }
            catch (Exception ex)
            {
                log.Error("Recorded file list unreadable; starting empty.", ex);
            }
            foreach (var file in loaded)
            {
                file.CanOperate = true;
            }
            lock (sync)
            {
                files = loaded.Where(f => !string.IsNullOrEmpty(f.FullPath)).ToList();
            }
        }

        /// <summary>
        /// The entry of the path (full path, case ignored), or null.
        /// </summary>
        public static RecordAVFile GetFile(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            lock (sync)
            {
                EnsureLoaded();
                return files.FirstOrDefault(f => string.Equals(f.FullPath, path, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>
        /// Adds a new recording at the top of the list (not ready until its media info arrives);
        /// gives the existing entry when the path is already listed.
        /// </summary>
        public static RecordAVFile AddFile(string path)
        {
            lock (sync)
            {
                var file = GetFile(path);
                if (file == null)
                {
                    file = new RecordAVFile { FullPath = path, CanOperate = false };
                    files.Insert(0, file);
                }
                return file;
            }
        }

        /// <summary>
        /// Takes the entry off the list (the file stays on disk) and saves the list.
        /// </summary>
        public static void Remove(RecordAVFile file)
        {
            lock (sync)
            {
                EnsureLoaded();
                files.Remove(file);
            }
            Save();
        }

        /// <summary>
        /// Writes the ready entries to the store.
        /// </summary>
        public static void Save()
        {
            string json;
            lock (sync)
            {
                EnsureLoaded();
                json = JsonConvert.SerializeObject(files.Where(f => f.CanOperate).ToList(), Formatting.Indented);
            }
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(StoreFile));
                File.WriteAllText(StoreFile, json);
            }
            catch (Exception ex)
            {
                log.Error("Recorded file list not saved.", ex);
            }
        }

        private static void EnsureLoaded()
        {
            if (files == null)
            {
                Load();
            }
        }
    }
}
