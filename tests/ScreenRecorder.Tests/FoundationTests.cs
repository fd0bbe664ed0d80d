/*
 * Checks the program's foundation services. Settings are written to settings.txt in the folder
 * named by the config-folder environment variable, read back, and raise change notices. Switching
 * language loads its texts and notifies listeners, and every language file has to hold all of the
 * English keys. The resource table is chosen by edition and size. The settings and language tests
 * change process-wide state and put it back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Xunit;
using Zenvitor;
using Zenvitor.CommUtilities;
using Zenvitor.ScreenRecorder;

namespace ScreenRecorder.Tests
{
    public class FoundationTests
    {
        [Fact]
        public void SettingsAreSavedToTheFileAndReadBack()
        {
            // The old config-folder value is kept, so finally can restore it and reload the real
            // settings.
            string oldDir = Environment.GetEnvironmentVariable(AppConfig.ConfigDirEnvironmentVariable);
            string dir = Path.Combine(Path.GetTempPath(), "srtest-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable(AppConfig.ConfigDirEnvironmentVariable, dir);
            try
            {
                // Reload reads the new, empty folder, so defaults apply; the default of
                // AppCloseToTray is true.
                AppConfig.Reload();
                Assert.True(AppConfig.AppCloseToTray);

                var changed = new List<string>();
                System.ComponentModel.PropertyChangedEventHandler handler = (s, e) => changed.Add(e.PropertyName);
                AppConfig.PropertyChanged += handler;
                AppConfig.AppCloseToTray = false;
                AppConfig.RecVideoFrameRate = 25;
                AppConfig.RecHotspotColor = Color.FromArgb(128, 1, 2, 3);
                // A password containing '=', a backslash and a newline checks that characters
                // clashing with the key=value line format survive a save and a reload.
                AppConfig.UploadFtpPassword = "a=b\\c\nd";
                // Setting the same value again raises no notice: RecVideoFrameRate appears only
                // once in the expected list.
                AppConfig.RecVideoFrameRate = 25;
                AppConfig.PropertyChanged -= handler;
                Assert.Equal(new[] { "AppCloseToTray", "RecVideoFrameRate", "RecHotspotColor", "UploadFtpPassword" }, changed);

                AppConfig.SaveConfig();
                // Settings are stored as key=value lines, for example RecVideoFrameRate=25.
                Assert.Contains("RecVideoFrameRate=25", File.ReadAllLines(Path.Combine(dir, "settings.txt")));

                // The change is made in memory only; Reload has to bring back the saved false.
                AppConfig.AppCloseToTray = true;
                AppConfig.Reload();
                Assert.False(AppConfig.AppCloseToTray);
                Assert.Equal(25, AppConfig.RecVideoFrameRate);
                Assert.Equal(Color.FromArgb(128, 1, 2, 3).ToArgb(), AppConfig.RecHotspotColor.ToArgb());
                Assert.Equal("a=b\\c\nd", AppConfig.UploadFtpPassword);
            }
            finally
            {
                Environment.SetEnvironmentVariable(AppConfig.ConfigDirEnvironmentVariable, oldDir);
                // Reloading after the restore gives later tests the normal settings again.
                AppConfig.Reload();
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ChangingTheLanguageLoadsItsTextsAndTellsTheWindows()
        {
            string oldLanguage = AppConfig.AppLanguage;
            LangEx.Load("English");
            Assert.Equal("OK", Lang.Get("ButtonOK"));
            // A key with no text comes back as the key itself.
            Assert.Equal("NoSuchTextKey", LangEx.Get("NoSuchTextKey"));
            Assert.True(LangEx.LangCount >= 2);

            string seen = null;
            // The text is read inside the handler, which shows the new language is already loaded
            // when LanguageChanged fires.
            Action handler = () => seen = Lang.Get("ButtonOK", false, false);
            LangProcessor.LanguageChanged += handler;
            try
            {
                LangProcessor.ChangeLanguage("ChineseSimplified");
                Assert.Equal("确定", seen);
                // ChangeLanguage also stores the choice in the settings.
                Assert.Equal("ChineseSimplified", AppConfig.AppLanguage);
            }
            finally
            {
                LangProcessor.LanguageChanged -= handler;
                LangProcessor.ChangeLanguage(oldLanguage);
            }
        }

        [Fact]
        public void EveryTextKeyOfTheCodeIsInEveryLanguage()
        {
            // English is the reference: each of its keys has to appear in every language file.
            // Extra keys in other files are not checked.
            var english = ReadKeys(LangEx.GetFile("English"));
            foreach (string language in LangEx.Languages)
            {
                var keys = ReadKeys(LangEx.GetFile(language));
                foreach (string key in english)
                    Assert.True(keys.Contains(key), language + " lacks " + key);
            }
        }

        private static HashSet<string> ReadKeys(string file)
        {
            var keys = new HashSet<string>();
            foreach (string line in File.ReadAllLines(file))
            {
                // The key is the text before the first '='. Lines without '=', lines starting with
                // '=' (eq 0) and '#' comments are skipped; "ButtonOK=OK" gives ButtonOK.
                int eq = line.IndexOf('=');
                if (eq > 0 && !line.StartsWith("#"))
                    keys.Add(line.Substring(0, eq));
            }
            return keys;
        }

        [Fact]
        public void ResourceTableFollowsTheEditionAndScale()
        {
            // VideoPower edition on the 96-dpi test display.
            Assert.False(App.IsVelreDexVersion);
            Assert.IsType<ProNormalResourceTable>(ResMgr.Table);
            // ChooseTable takes the edition flag first and the large flag second, as these three
            // asserts and the current table map out.
            Assert.IsType<ProLargeResourceTable>(ResMgr.ChooseTable(false, true));
            Assert.IsType<VelreDexNormalResourceTable>(ResMgr.ChooseTable(true, false));
            Assert.IsType<VelreDexLargeResourceTable>(ResMgr.ChooseTable(true, true));

            // The icon and the image are disposed after their widths are checked.
            using (Icon icon = ResMgr.Table.AppIcon)
                Assert.Equal(16, icon.Width);
            using (Image logo = ResMgr.ChooseTable(true, true).LargeLogo)
                Assert.Equal(256, logo.Width);
        }
    }
}
