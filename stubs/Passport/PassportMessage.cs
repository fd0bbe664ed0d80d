// Stand-in for the maker's account message centre (Zenvitor.CommUtilities.Passport.Passport).
// Without an account service there are never messages: the event is never raised and the
// message centre is a plain dialog saying so.
using System;
using Zenvitor.CommUtilities.Native;

namespace Zenvitor.CommUtilities.Passport
{
    public class Passport
    {
        public delegate void OnPassportMessageAvaliableEventHandler(object sender, int count);

        public static event OnPassportMessageAvaliableEventHandler OnPassportMessageAvaliable;

        private static readonly Passport instance = new Passport();

        public static Passport Instance
        {
            get { return instance; }
        }

        public void DisplayPassportMessage()
        {
            StandinDialog.Show(null, Lang.Get("AccountMessagesTitle"), Lang.Get("AccountNoMessages"), null, Lang.Get("ButtonOK"), null);
        }
    }
}
