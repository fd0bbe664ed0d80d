// Replacement for the maker's share menu builder (Zenvitor.CommUtilities.ShareTo): fills a menu
// with social sites; each item opens the site's share page with the text and address.
using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenRecorder;

namespace Zenvitor.CommUtilities
{
    public static class ShareTo
    {
        public static void LoadShareTo(ToolStrip menu, string text, string url, string lang)
        {
            string t = Uri.EscapeDataString(text ?? "");
            string u = Uri.EscapeDataString(url ?? "");

            AddItem(menu, "Facebook", ResMgr.Table.ShareFacebook, "https://www.facebook.com/sharer/sharer.php?u=" + u + "&quote=" + t);
            AddItem(menu, "Twitter", ResMgr.Table.ShareTwitter, "https://twitter.com/intent/tweet?text=" + t + "&url=" + u);
            AddItem(menu, "LinkedIn", ResMgr.Table.ShareLinkedin, "https://www.linkedin.com/shareArticle?mini=true&url=" + u + "&title=" + t);
            AddItem(menu, "Pinterest", ResMgr.Table.SharePinterest, "https://www.pinterest.com/pin/create/button/?url=" + u + "&description=" + t);
            if (lang == "ChineseSimplified")
            {
                AddItem(menu, "豆瓣", ResMgr.Table.ShareDouban, "https://www.douban.com/share/service?href=" + u + "&name=" + t);
            }
        }

        private static void AddItem(ToolStrip menu, string name, Image image, string shareUrl)
        {
            var item = new ToolStripMenuItem(name, image);
            item.Tag = shareUrl;
            item.Click += (a, b) => FileManager.OpenWebUrl(shareUrl);
            menu.Items.Add(item);
        }
    }
}
