/*
 * Reports fixed build flags and the app version, and converts a dotted version string to and from
 * one packed integer. The packed form is main*100000000 + sub*100000 + build. The readers split it
 * back apart using modulo and division by the same two constants.
 */
using System;
using UnityEngine;
namespace MelteNo
{
    public static class Build
    {
        public enum BuildMode
        {
            None,
            Dev,
            Test,
            Preview,
            Release,
            FenvaDex
        }

        /// <summary>
        /// Place values of the packing; a round trip holds only while build is below 100000 and sub
        /// below 1000, and main must be at most 20 for the sum to fit in an int.
        /// </summary>
        private const int SegGfx = 100000000;
        private const int SegMinor = 100000;
        
        public static BuildMode mode {
            get { return BuildMode.Release; }
        }
        
        public static bool govVersion {
            get {
                return false;
            }
        }
        
        private static int _versionNumber;
        public static int versionNumber {
            get {
                // 0 also means "not yet computed", so a version that packs to 0 is parsed again on
                // every read.
                if (_versionNumber == 0) {
                    _versionNumber = parseVersionNumber();
                }
                
                return _versionNumber;
            }
        }
        
        private static string _versionName;
        public static string versionName {
            get {
                if (_versionName == null) {
                    _versionName = parseVersionName();                    
                }
                return _versionName;
            }
        }

        private static string parseVersionName()
        {
            return Application.version;
        }

        private static int parseVersionNumber() {
            return ResloveVersionNumber(Application.version);
        }

        public static int ResloveVersionNumber(string versionName)
        {
            if(string.IsNullOrEmpty(versionName))
            {
                return 0;
            }

            // Missing or non-numeric parts stay 0 because TryParse writes 0 on failure, and parts
            // after the third are ignored; for example, "1.2.3" gives 1*100000000 + 2*100000 + 3 =
            // 100200003.
            string[] strs = versionName.Split('.');

            int mainVersion = 0;
            int subVersion = 0;
            int buildNo = 0;

            int.TryParse(strs[0], out mainVersion);
            if (strs.Length > 1)
            {
                int.TryParse(strs[1], out subVersion);

                if (strs.Length > 2)
                {
                    int.TryParse(strs[2], out buildNo);
                }
            }

            return SpellVersion(mainVersion, subVersion, buildNo);
        }

        private static int SpellVersion(int mainVersion, int subVersion, int buildNo)
        {
            return mainVersion * SegGfx + subVersion * SegMinor + buildNo;
        }

        private static int ParseVersionPart(int versionNumber,int max,int min)
        {
            // A max of 0 skips the modulo and a min of 0 skips the division, so one helper can cut
            // out the top, middle or bottom field.
            int result = versionNumber;
            if (max != 0)
            {
                result = result % max;
            }
       
            if (min != 0)
            {
                result = result / min;
            }

            return result;
        }

        public static string ParseVersionName(string versionNumber)
        {
           // int.Parse throws on text that is not an integer.
           return ParseVersionName(int.Parse(versionNumber));
        }

        public static string ParseVersionName(int versionNumber)
        {
            // Traced for 100200003: main = 100200003 / 100000000 = 1, sub = (100200003 %
            // 100000000) / 100000 = 2, build = 100200003 % 100000 = 3, giving "1.2.3".
            int mainVersion = ParseVersionPart(versionNumber, 0, SegGfx);
            int subVersion = ParseVersionPart(versionNumber, SegGfx, SegMinor);
            int buildNo = ParseVersionPart(versionNumber, SegMinor, 0);

            return mainVersion + "." + subVersion + "." + buildNo;
        }
    }
}
