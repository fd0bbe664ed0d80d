/*
 * Wraps the Passport singleton so the rest of the recorder can query and show account state only
 * when account mode is on. Initialize must run first: it sets the shared _useAccount flag from
 * RegisterMgr, and every property and Display method checks that flag, returning false or an empty
 * string, or doing nothing, while it is off. When the flag is set, Initialize hooks Passport
 * events so that activation or login changes refresh passport info and expiry warnings are
 * re-raised as PassportWillExpire. SubscribePassportMessage separately forwards pushed message
 * counts to NewMessage.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zenvitor.CommUtilities.Native.Passport;
using log4net;
using Zenvitor.CommUtilities;

namespace Zenvitor.ScreenRecorder
{
    public static class Account
    {
        /// <summary>
        /// Stays false until Initialize sets it; while it is false, every member below behaves as
        /// if there is no account.
        /// </summary>
        private static bool _useAccount = false;
        private static ILog log = LogManager.GetLogger(typeof(Account));

        public static bool UseAccount
        {
            get { return _useAccount; }
        }

        public static bool IsActived
        {
            get
            {
                if (!_useAccount)
                    return false;

                return Passport.Instance.IsActive;
            }
        }

        /// <summary>
        /// Picks a renewal-warning threshold by license tier: a Premium license with 10 remaining
        /// days returns true, and with 11 returns false; Pro uses 7 days, Expert 15, and any other
        /// type never warns.
        /// </summary>
        public static bool LeftDaysNeedBuy
        {
            get
            {
                if (!_useAccount) return false;

                switch (Passport.Instance.PassportLicenseType)
                {
                    case PassportInfo.PassportLicenseType.Pro:
                        return Passport.Instance.RemainDays <= 7;
                    case PassportInfo.PassportLicenseType.Premium:
                        return Passport.Instance.RemainDays <= 10;
                    case PassportInfo.PassportLicenseType.Expert:
                        return Passport.Instance.RemainDays <= 15;
                    default:
                        return false;
                }
            }
        }

        public static bool IsLogged
        {
            get
            {
                if (!_useAccount)
                    return false;

                return Passport.Instance.IsLogin;
            }
        }

        public static bool IsTrial
        {
            get
            {
                if (!_useAccount)
                    return false;

                return Passport.Instance.IsActive;
            }
        }

        public static bool IsExpired

        {
            get
            {
                if (!_useAccount)
                    return false;

                return Passport.Instance.IsActive;
            }
        }

        public static string Email
        {
            get
            {
                if (!_useAccount) return "";

                // When the passport is active but has no email, a fixed placeholder address is
                // returned instead of a null or empty value.
                if (Passport.Instance.IsActive && string.IsNullOrEmpty(Passport.Instance.Email))
                    return "no_email_user@mail.example";
                else
                    return Passport.Instance.Email;
            }
        }

        public static void Initialize(Form parentForm)
        {
            // Account mode applies only when no license is registered and the product is not
            // limited to license codes; if either holds, Passport is never initialized.
            _useAccount = !RegisterMgr.IsLicenseRegistered && !RegisterMgr.OnlyLicenseCode;

            if (_useAccount)
            {
                log.Info("Using account.");
                InitPassport(parentForm);
            }
        }

        public static void InitLimites()
        {
            List<string> limited = new List<string>();
            // Which limitation texts go to Passport depends on an App edition flag: three
            // localized strings for one edition, four otherwise.
            if (App.IsVideoPowerVersion)
            {
                limited = new List<string>{
                    Lang.Get("VideoPowerRegisterLimits", false, true),
                    Lang.Get("VideoPowerRegisterLimits1", false, true),
                    Lang.Get("VideoPowerRegisterLimits2", false, true)
                };
            }
            else
            {
                limited = new List<string>{
                Lang.Get("RegisterBenefits1", false, true),
                Lang.Get("RegisterBenefits2", false, true),
                Lang.Get("WhatFunction", false, true),
                Lang.Get("WhatFunction1", false, true),
                };
            }
            Passport.Instance.InitLimited(limited);
        }

        public delegate void NewMessageEventHandler(int newMessageCount);

        /// <summary>
        /// Both events start with an empty handler, so raising them needs no null check even when
        /// nothing has subscribed.
        /// </summary>
        public static event NewMessageEventHandler NewMessage = (a) => { };
        public static event EventHandler PassportWillExpire = (a, b) => { };

        public static void SubscribePassportMessage()
        {
            // Each call adds another handler, so calling this twice forwards every message count
            // twice.
            Zenvitor.CommUtilities.Passport.Passport.OnPassportMessageAvaliable += new Zenvitor.CommUtilities.Passport.Passport.OnPassportMessageAvaliableEventHandler(
                (object sender, int newMessageCount) =>
                {
                    log.InfoFormat("OnPushedMessageAvaliable: {0}.", newMessageCount);
                    NewMessage(newMessageCount);
                    return;
                });
        }

        /// <summary>
        /// 显示窗体
        /// </summary>
        public static void Display(int type = 0)
        {
            if (_useAccount)
                Passport.Instance.ShowAccountWindow(false);
        }

        /// <summary>
        /// 显示激活窗体
        /// </summary>
        public static void DisplayActivate()
        {
            if (_useAccount)
                Passport.Instance.ShowActiveWindow();
        }

        public static void DisplayMessageCenter(Control caller)
        {
            if (_useAccount)
            {
                Zenvitor.CommUtilities.Passport.Passport.Instance.DisplayPassportMessage();
            }
        }

        public static void DisplayLimited()
        {
            if (_useAccount)
                Passport.Instance.ShowLimitedWindow(!RegisterMgr.HideTrial, null);
        }

        /// <summary>
        /// Returns true only when account mode is on and the purchase window was requested.
        /// </summary>
        public static bool DisplayPurchase()
        {
            if (_useAccount)
            {
                Passport.Instance.ShowInternalPurchaseWindow(0, "");
                return true;
            }
            else
            {
                return false;
            }
        }

        #region Passport Init

        static void InitPassport(Form parentForm)
        {
            // Handlers are attached only here, from Initialize, so they exist only in account
            // mode; the expiry handler ignores its sender and day count and raises
            // PassportWillExpire with a null sender.
            Passport.Instance.OnPassportAccountWillExpire += new PassportAccountWillExpire(delegate(Passport a, int b)
            {
                log.Info("Passport will expire.");
                PassportWillExpire(null, EventArgs.Empty);
            });

            // Activation and login changes both refresh passport info, so the properties above
            // read current values afterwards.
            Passport.Instance.OnPassportActivatedStatusChanged += new PassportActivatedStatusChanged(delegate(Passport sender, EventArgs e)
            {
                Passport.Instance.RefreshPassportInfo();
            });

            Passport.Instance.OnPassportLoginedStatusChanged += new PassportLoginedStatusChanged(delegate(Passport sender, EventArgs e)
            {
                Passport.Instance.RefreshPassportInfo();
            });
        }
        #endregion
    }
}
