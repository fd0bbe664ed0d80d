using System;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using log4net;
using log4net.Appender;
using Microsoft.Win32;
using Assembly = System.Reflection.Assembly;

namespace Zenvitor.ScreenRecorder
{
    public static class App
	{

		/// <summary>
		/// Of these seven readonly flags, only IsVideoPowerVersion is true, so the other edition
		/// branches below are not taken.
		/// </summary>
		public static readonly bool IsIeyesVersion = false;

		public static readonly bool IsVelreDexVersion = false;

		public static readonly bool IsVelreDexJPVersion = false;

        public static readonly bool IsVideoPowerVersion = true;

        public static readonly bool IsBramelin = false;

        public static readonly bool IsLorroTraVersion = false;

        public static readonly bool IsTelvevioVersion = false;

        public static CommProduct.CommProductInfo CommInfo
        {
            get { return CommProduct.GetProductInfo(ProductID, AppConfig.AppLanguage, AppConfig.AppType); }
        }

        public static bool ShowRegInfo
        {
            // Registration info shows only when the app was not started by Unlimited, account mode
            // is off, and no public license is in use.
            get { return !Program.StartedByUnlimited && !Account.UseAccount && !RegisterMgr.UsingPublicLicense; }
        }

        public static bool ShowRegEntry
        {
            // Like ShowRegInfo, but the public-license check is replaced: the entry is hidden for
            // a registered user of the cn app type, while a registered user with any other app
            // type still sees it.
            get { return !Program.StartedByUnlimited && !Account.UseAccount && !(AppConfig.AppType == "cn" && RegisterMgr.IsRegistered); }
        }


		/// <summary>
		/// 产品名称
		/// </summary>
		public static string Name
		{
			get
			{
				if (IsIeyesVersion)
				{
					// Both Chinese language values return the same localized name; any other
					// language gets the English one.
					if (AppConfig.AppLanguage == "ChineseTraditional" || AppConfig.AppLanguage == "ChineseSimplified")
					{
						return "天網無影手";
					}
					return "Inner Eyes Screen Recorder";
				}
				return CommInfo.Name;
			}
		}

		/// <summary>
		/// 产品版本
		/// </summary>
		public static string Version
		{
            get 
            {
				if (IsVelreDexVersion)
				{
					return "V1.3.9 (Build 03/25/2021)";
				}
                else if (IsVideoPowerVersion)
                {
                    return "V2.4.3.0 (Build 09/06/2022)";
                }
                else
                {
					return "V2.4.1.12 (Build 07/15/2021)";
				}
			}
		}

        public static string ShortVersion
        {
            get
            {
                // Follows the same branch order as Version, giving the version digits without
                // dots.
                if (IsVelreDexVersion)
                {
                    return "139";
                }
                else if (IsVideoPowerVersion)
                {
                    return "243";
                }
                else
                {
                    return "241";
                }
            }
        }

        public static string CommonName
        {
            get
            {
                if (IsIeyesVersion)
                {
                    return "Inner Eyes Screen Recorder";
                }
                return CommProduct.GetProductIdentify(ProductID);
            }
        }

        public static string ShareText
        {
            get
            {
                if (IsIeyesVersion)
                {
                    return "Inner Eyes screen Recorder";
                }
                else
                {
                    return CommonName;
                }
            }
        }

        /// <summary>
        /// 版权信息
        /// </summary>
		public static string Copyright
		{
            get
            {
				if (IsIeyesVersion)
				{
					if(AppConfig.AppLanguage == "ChineseTraditional" || AppConfig.AppLanguage == "ChineseSimplified")
					{
						return "玩美物語有限公司";
					}
					return "Wanmad CO.,LTD";
				}
				if (IsVelreDexVersion)
				{
					return CommInfo.CopyRight.Replace("2018", DateTime.Now.Year.ToString());
				}
                else if (IsVideoPowerVersion)
                {
                    return "Copyright © 2022 VideoPower";
                }
                else
                {
                    return CommProduct.GetCopyright(AppConfig.AppLanguage);
                }
			}
		}

        public static CommProduct.enumProductID ProductID
        {
            get
            {
                // The order matters: if several flags were true, the edition checked first would
                // win, and the default applies when none match.
                if (IsVideoPowerVersion)
                {
                    return CommProduct.enumProductID.VPScreenRecorder;
                }
                else if (IsVelreDexJPVersion)
                {
                    return CommProduct.enumProductID.VelreDexJPScreenRecorder;
                }
                else if (IsVelreDexVersion)
                {
                    return CommProduct.enumProductID.VelreDexScreenRecorder;
                }
                else
                {
                    return CommProduct.enumProductID.Screen_Recorder;
                }
            }
        }


		public static bool IsCHS
		{
			get
			{
				return AppConfig.AppLanguage == "ChineseSimplified";
			}
		}

        public static bool IsMairuan
        {
            get
            {
                return AppConfig.AppType == "aff-mairuan";
            }
        }
	}
}
