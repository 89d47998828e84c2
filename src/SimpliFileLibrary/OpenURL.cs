using System;
using System.Diagnostics;

namespace SimpliFileLibrary
{
    /// <summary>
    /// Opens a web address in the desktop's browser: on Windows the shell opens the default browser;
    /// elsewhere xdg-open, which runs $BROWSER when set.
    /// </summary>
    public class OpenURL
    {
        public static void openBrowser(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                Process.Start(url);
            }
            else
            {
                Process.Start("xdg-open", "\"" + url + "\"");
            }
        }
    }
}
