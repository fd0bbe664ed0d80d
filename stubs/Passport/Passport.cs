// Stand-in for the maker's sign-in service (Passport, namespace Zenvitor.CommUtilities.Native.Passport).
// There is no account service here: nobody is signed in, no account is active, and the account,
// activation and limits windows are plain dialogs saying so. Purchase answers unpaid and opens
// the purchase page in the browser. Its events are never raised.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using Zenvitor.ScreenRecorder;

namespace Zenvitor.CommUtilities.Native.Passport
{
    public delegate void PassportAccountWillExpire(Passport sender, int days);
    public delegate void PassportActivatedStatusChanged(Passport sender, EventArgs e);
    public delegate void PassportLoginedStatusChanged(Passport sender, EventArgs e);

    public class PassportInfo
    {
        public enum PassportLicenseType
        {
            None,
            Pro,
            Premium,
            Expert
        }
    }

    public class Passport
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Passport));
        private static readonly Passport instance = new Passport();
        private static IWin32Window owner;

        private List<string> limited = new List<string>();

        public static Passport Instance
        {
            get { return instance; }
        }

        /// <summary>Remembers the window the account dialogs belong to.</summary>
        public static void UIInit(IntPtr ownerHandle, bool unused)
        {
            owner = Control.FromHandle(ownerHandle);
        }

        public event PassportAccountWillExpire OnPassportAccountWillExpire;
        public event PassportActivatedStatusChanged OnPassportActivatedStatusChanged;
        public event PassportLoginedStatusChanged OnPassportLoginedStatusChanged;

        public bool IsActive { get { return false; } }
        public bool IsLogin { get { return false; } }
        public string Email { get { return ""; } }
        public int RemainDays { get { return 0; } }
        public PassportInfo.PassportLicenseType PassportLicenseType { get { return PassportInfo.PassportLicenseType.None; } }

        /// <summary>The limit texts the limits window lists.</summary>
        public IList<string> Limited
        {
            get { return limited.AsReadOnly(); }
        }

        public void InitLimited(List<string> limits)
        {
            limited = new List<string>(limits ?? new List<string>());
        }

        public void RefreshPassportInfo()
        {
            // No account service: the state cannot change.
        }

        public void ShowAccountWindow(bool unused)
        {
            StandinDialog.Show(owner, Lang.Get("AccountTitle"), Lang.Get("AccountNotSignedIn"), null, Lang.Get("ButtonOK"), null);
        }

        public void ShowActiveWindow()
        {
            StandinDialog.Show(owner, Lang.Get("AccountTitle"), Lang.Get("AccountNotSignedIn"), null, Lang.Get("ButtonOK"), null);
        }

        /// <summary>
        /// Lists the limits of the unregistered program; "Buy" goes on to the purchase page.
        /// </summary>
        public void ShowLimitedWindow(bool showTrial, object arg)
        {
            var result = StandinDialog.Show(owner, Lang.Get("AccountLimitsTitle"), Lang.Get("AccountLimits"), limited,
                Lang.Get("ButtonOrderNow"), showTrial ? Lang.Get("ButtonEvaluate") : Lang.Get("ButtonCancel"));
            if (result == DialogResult.OK)
            {
                ShowInternalPurchaseWindow(0, "");
            }
        }

        /// <summary>Payment is never made here: the answer is unpaid, and the purchase page opens.</summary>
        public void ShowInternalPurchaseWindow(int type, string arg)
        {
            log.Info("Purchase: unpaid; opening the purchase page.");
            FileManager.OpenWebUrl(CommInfo.UrlInfo.Order);
        }
    }
}
