using System;
using System.Windows.Forms;
using Zenvitor.CommUtilities.Native;
using log4net;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Licence state. A licence counts only while the licence server accepts the stored code;
    /// in account mode an active account counts as well. This edition runs in account mode
    /// (OnlyLicenseCode is false).
    /// </summary>
    public static class RegisterMgr
    {
        /// <summary>Length of the trial; only the trial reminder shows it.</summary>
        public const int TrialDays = 7;

        /// <summary>Longest recording of an unregistered copy, in seconds (the limits window names it).</summary>
        public const int TrialRecordSeconds = 180;

        private static readonly ILog log = LogManager.GetLogger(typeof(RegisterMgr));

        public static bool OnlyLicenseCode
        {
            get { return false; }
        }

        public static bool UsingPublicLicense
        {
            get { return false; }
        }

        /// <summary>Set before WarnTrial to hide the "continue trial" choice; WarnTrial resets it.</summary>
        public static bool HideTrial { get; set; }

        public static bool IsLicenseRegistered
        {
            get
            {
                string code = AppConfig.RegCode;
                return !string.IsNullOrEmpty(code) && LicenceServer.Verify(AppConfig.RegEmail, code);
            }
        }

        public static bool IsRegistered
        {
            get { return IsLicenseRegistered || Account.IsActived; }
        }

        public static void WarnTrial(Form owner)
        {
            TrialReminderForm.WarnTrial(owner);
            HideTrial = false;
        }

        /// <summary>Asks the licence server; the code is stored only when it is accepted.</summary>
        public static bool Register(string email, string code)
        {
            if (!LicenceServer.Verify(email, code))
            {
                log.Info("Registration refused.");
                return false;
            }
            AppConfig.RegEmail = email;
            AppConfig.RegCode = code;
            AppConfig.SaveConfig();
            return true;
        }

        /// <summary>
        /// Checks a stored licence again and forgets it when the licence server refuses it.
        /// </summary>
        public static void Recheck()
        {
            if (!string.IsNullOrEmpty(AppConfig.RegCode) && !IsLicenseRegistered)
            {
                log.Info("Stored licence refused; removed.");
                AppConfig.RegEmail = "";
                AppConfig.RegCode = "";
                AppConfig.SaveConfig();
            }
        }

        public static void OpenPurchase(Form owner)
        {
            if (!Account.DisplayPurchase())
            {
                FileManager.OpenWebUrl(App.IsVelreDexVersion ? Urls.PurchaseOnMainUI : Urls.PurchaseBuyNow);
            }
        }

        public static int GetTrialDaysLeft()
        {
            if (AppConfig.FirstRunTime == DateTime.MinValue)
            {
                AppConfig.FirstRunTime = DateTime.Now;
            }
            int used = (int)(DateTime.Now - AppConfig.FirstRunTime).TotalDays;
            return Math.Max(0, TrialDays - used);
        }

        public static string GetRegisteredEmailShownOnUI()
        {
            return IsLicenseRegistered ? AppConfig.RegEmail : "";
        }
    }
}
