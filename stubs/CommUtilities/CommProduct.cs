// Replacement for the maker's product table (Zenvitor.CommUtilities.CommProduct): names,
// identifiers and copyright texts of the products the program names.
using System;
using System.Collections.Generic;

namespace Zenvitor.CommUtilities
{
    public static class CommProduct
    {
        public enum enumProductID
        {
            Screen_Recorder,
            VPScreenRecorder,
            VelreDexScreenRecorder,
            VelreDexJPScreenRecorder,
            ApowerMirror,
            OnlineVideoConvert,
            OnlineVideoEditor,
            VelreDexPDFConverter,
            VelreDexVideoKeeper,
            VelreDexVideoMaster,
            VelreDexIPhoneScreenRecorder
        }

        public class CommProductInfo
        {
            public string Name { get; set; }
            public string CopyRight { get; set; }
        }

        private class Product
        {
            public string Identify;
            public string English;
            public string Chinese;
        }

        private static readonly Dictionary<enumProductID, Product> products = new Dictionary<enumProductID, Product>
        {
            { enumProductID.Screen_Recorder, new Product { Identify = "Screen Recorder", English = "Screen Recorder", Chinese = "录屏软件" } },
            { enumProductID.VPScreenRecorder, new Product { Identify = "VideoPower Screen Recorder", English = "VideoPower Screen Recorder", Chinese = "VideoPower 录屏软件" } },
            { enumProductID.VelreDexScreenRecorder, new Product { Identify = "VelreDex Screen Recorder", English = "VelreDex Screen Recorder", Chinese = "VelreDex 录屏软件" } },
            { enumProductID.VelreDexJPScreenRecorder, new Product { Identify = "VelreDex Screen Recorder", English = "VelreDex Screen Recorder", Chinese = "VelreDex 录屏软件" } },
            { enumProductID.ApowerMirror, new Product { Identify = "ApowerMirror", English = "ApowerMirror", Chinese = "ApowerMirror 投屏" } },
            { enumProductID.OnlineVideoConvert, new Product { Identify = "Online Video Converter", English = "Online Video Converter", Chinese = "在线视频转换" } },
            { enumProductID.OnlineVideoEditor, new Product { Identify = "Online Video Editor", English = "Online Video Editor", Chinese = "在线视频编辑" } },
            { enumProductID.VelreDexPDFConverter, new Product { Identify = "VelreDex PDF Converter", English = "PDF Converter", Chinese = "PDF 转换" } },
            { enumProductID.VelreDexVideoKeeper, new Product { Identify = "VelreDex Video Keeper", English = "Video Keeper", Chinese = "视频下载" } },
            { enumProductID.VelreDexVideoMaster, new Product { Identify = "VelreDex Video Master", English = "Video Master", Chinese = "视频编辑" } },
            { enumProductID.VelreDexIPhoneScreenRecorder, new Product { Identify = "VelreDex iPhone Screen Recorder", English = "iPhone Screen Recorder", Chinese = "iPhone 录屏" } },
        };

        private static bool IsChinese(string lang)
        {
            return lang == "ChineseSimplified" || lang == "ChineseTraditional";
        }

        public static CommProductInfo GetProductInfo(enumProductID id, string lang, string appType)
        {
            var product = products[id];
            return new CommProductInfo
            {
                Name = IsChinese(lang) ? product.Chinese : product.English,
                CopyRight = GetCopyright(lang)
            };
        }

        /// <summary>The language-independent product name (used for sharing).</summary>
        public static string GetProductIdentify(enumProductID id)
        {
            return products[id].Identify;
        }

        public static string GetCopyright(string lang)
        {
            return IsChinese(lang)
                ? string.Format("版权所有 © {0} Zenvitor", DateTime.Now.Year)
                : string.Format("Copyright © {0} Zenvitor", DateTime.Now.Year);
        }
    }
}
