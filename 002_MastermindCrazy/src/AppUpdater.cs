/*
 * Reports whether a newer app version is published by downloading a version number as text and
 * comparing it with part of the installed version name.
 */
using Android.App;
using Android.Content;
using MasterMindCrazy.Core.Common;
using System;
using System.Net;

namespace MasterMindCrazy
{
    public class AppUpdater
    {
        public AppUpdater()
        {
        }

        public static bool NewVersionExists(Activity mainActivity)
        {
            var versionNumberStr = mainActivity.PackageManager.GetPackageInfo(mainActivity.PackageName, 0).VersionName;
            string link = Environment.GetEnvironmentVariable("STANDIN_VERSION_URL") ?? "https://files.example/Vers.htm?dl=1";
            string actualversion = new WebClient().DownloadString(link);

            // Only the second dot-separated part counts. VersionName "1.23" gives 23, so a
            // response of "24" returns true. A name with no dot throws IndexOutOfRangeException,
            // and a non-numeric response throws FormatException.
            var versionNumber = versionNumberStr.Split(new char[] { '.' }, 10)[1];
            var actNum = Convert.ToInt32(actualversion);
            if (Convert.ToInt32(versionNumber) < actNum)
            {
                return true;
            }
            return false;
        }
    }
}
