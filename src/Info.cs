/*
 * Static methods return fixed program identity strings; the help, config and log names are built
 * from these on each call, so changing the group or name values also changes those derived names.
 */
using System.Windows.Forms;

using SimpliFileLibrary;

public class Info
{
    public static string getWebsite()
    {
	return "http://www.filetools.example";
    }

    public static string getProgVersion()
    {
	return "1.6.0";
    }

    public static string getBuildYear()
    {
	return "2004";
    }

    public static string getProgGroup()
    {
	return "Simpli-File";
    }

    public static string getProgName()
    {
	return "Split and Merge";
    }

    public static string getProgID()
    {
	return "1";
    }

    public static string getHelpSite()
    {
	return getWebsite() + "/catalog/help.php";
    }

    /// <summary>
    /// Joins group and name with one space, giving "Simpli-File Split and Merge.conf".
    /// </summary>
    public static string getConfigFile()
    {
	return getProgGroup() + " " + getProgName() + ".conf";
    }

    public static string getLogFile()
    {
	return getProgGroup() + " " + getProgName() + ".logs";
    }

    public static string getPrice()
    {
	return "$14.95";
    }

    public static int getExpDays()
    {
	return 60;
    }
}
