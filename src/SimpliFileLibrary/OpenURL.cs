using System.Diagnostics;

namespace SimpliFileLibrary
{
    /// <summary>
    /// Opens a web address in the desktop's browser (xdg-open, which runs $BROWSER when set).
    /// </summary>
    public class OpenURL
    {
        public static void openBrowser(string url)
        {
            Process.Start("xdg-open", "\"" + url + "\"");
        }
    }
}
