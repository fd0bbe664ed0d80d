using System;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Base of the settings sections. SettingForm only calls SaveConfigs and Reset, so the base
    /// loads the values and the texts itself when the section is first shown, and re-texts the
    /// section whenever the language changes.
    /// </summary>
    public class SettingCtrlBase : UserControl
    {
        private bool subscribed = false;

        /// <summary>
        /// Writes the values shown by the section into AppConfig.
        /// </summary>
        public virtual void SaveConfigs()
        {
        }

        /// <summary>
        /// Shows the values kept in AppConfig.
        /// </summary>
        public virtual void LoadConfigs()
        {
        }

        /// <summary>
        /// Puts the defaults on the controls; AppConfig changes on the next SaveConfigs.
        /// </summary>
        public virtual void Reset()
        {
        }

        protected virtual void OnLanguageChanged()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (this.DesignMode) return;

            LoadConfigs();
            OnLanguageChanged();
            if (!subscribed)
            {
                subscribed = true;
                LangProcessor.LanguageChanged += OnLanguageChanged;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && subscribed)
            {
                subscribed = false;
                LangProcessor.LanguageChanged -= OnLanguageChanged;
            }
            base.Dispose(disposing);
        }
    }
}
