/*
 * Game-specific subclass of FrameGameConfig, which binds it as its Instance. It keeps the base
 * bundle identifiers and empty app keys and product IDs, and fills in hosts and ports for the dev,
 * test, prerelease, release, verify and check servers. It also chooses the log upload address from
 * an environment variable when one is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElteZo;

namespace ElteZo
{
    public class MelteNoConfig : FrameGameConfig
    {
        /// <summary>
        /// Returns the same identifier as the base property.
        /// </summary>
        public override string androidBundleIdentifier
        {
            get
            {
                return "com.example.gufengx";
            }
        }

        public override string iOSBundleIdentifier
        {
            get
            {
                return "com.example.gufengx";
            }
        }

        public override string qqAppID
        {
            get
            {
                return "";
            }
        }

        public override string qqAppKey
        {
            get
            {
                return "";
            }
        }
        public override string wxAppID
        {
            get
            {
                return "";
            }
        }

        public override string wxAppKey
        {
            get
            {
                return "";
            }
        }

        public override string msdkKey
        {
            get
            {
                return "";
            }
        }

        public override string androidOfferID
        {
            get
            {
                return "";
            }
        }

        public override string iOSOfferID
        {
            get
            {
                return "";
            }
        }

        public override string ticketName
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Public, mutable host lists, one per platform; the releaseSvr property returns its own
        /// fixed host rather than an entry from these lists.
        /// </summary>
        public List<string> releaseSvrListIos = new List<string> { "connect-svr.example", "connect-svr-bak.example"};

        public List<string> releaseSvrListAndroid = new List<string> { "203.0.113.11", "203.0.113.12" };

        private System.Random randoms = new System.Random();

        public override string devSvr
        {
            get
            {
                return "192.168.18.113";
            }
        }

        public override int devSvrPort
        {
            get
            {
                return 8181;
            }
        }

        private System.Array releaseSvrList
        {
            get
            {
                return this.releaseSvrListIos.ToArray();
            }
        }

        /// <summary>
        /// Dev, test and prerelease share one host and port; verify and check share a host and
        /// differ only in port.
        /// </summary>
        public override string testSvr { get{ return "192.168.18.113"; }}
        public override int testSvrPort { get{ return 8181; } }

        public override string prereleaseSvr { get{ return "192.168.18.113"; } }
        public override int prereleaseSvrPort { get{ return  8181; } }

        public override string releaseSvr { get{ return "203.0.113.13"; } }
        public override int releaseSvrPort { get{ return 8181; } }

        public override string verifySvr { get{ return "192.168.18.116"; } }
        public override int verifySvrPort { get{ return 8081; } }

        public override string checkSvr { get{ return "192.168.18.116"; } }
        public override int checkSvrPort { get{ return 8082; } }

        public override string AndroidMonthProductID
        {
            get
            {
                return "";
            }
        }

        public override string IOSMonthProductID
        {
            get
            {
                return "";
            }
        }


        /// <summary>
        /// Only the release zone IDs are overridden; MidasAndroidZoneID_Dev and MidasIOSZoneID_Dev
        /// still come from the base as "0".
        /// </summary>
        public override string MidasAndroidZoneID_Release
        {
            get
            {
                return "3";
            }
        }

        public override string MidasIOSZoneID_Release
        {
            get
            {
                return "3";
            }
        }

        /// <summary>
        /// The environment variable is read on every access, so a value set while running takes
        /// effect on the next read; when it is unset, a fixed address is returned.
        /// </summary>
        public override string uploadLogUrl
        {
            get
            {
                // The setting GAME_LOG_UPLOAD_URL (see README) replaces the upload address.
                if (Environment.GetEnvironmentVariable("GAME_LOG_UPLOAD_URL") != null) return Environment.GetEnvironmentVariable("GAME_LOG_UPLOAD_URL");
                if(MelteNo.Build.mode != MelteNo.Build.BuildMode.Release)
                {
                    return "http://203.0.113.10:1081/upload_file.php?type=barber";
                }
                return "http://203.0.113.10:1081/upload_file.php?type=barber";
            }
        }

        /// <summary>
        /// Returns a one-element array holding an empty string, so its Length is 1, unlike the base
        /// class's empty array.
        /// </summary>
        public override string[] iOSProductList
        {
            get
            {
                return new string[] { "" };
            }
        }
    }
}
