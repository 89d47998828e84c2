namespace SimpliFileLibrary
{
    /// <summary>
    /// The stored registration of a program: its name and key, kept in "progName.reg" in the
    /// working directory, and whether the licence check accepts them.
    /// </summary>
    public class Reg
    {
        private static string name = "";
        private static string key = "";

        public static void readData(string progName)
        {
            java.util.Vector data = new java.io.File(progName + ".reg").isFile() ? ReadFile.readFile(progName + ".reg") : new java.util.Vector();
            name = (data.size() > 0) ? data.elementAt(0).ToString() : "";
            key = (data.size() > 1) ? data.elementAt(1).ToString() : "";
        }

        public static void writeData(string progName, string name, string key)
        {
            PrintFile.makePrinter(progName + ".reg");
            PrintFile.println(name);
            PrintFile.println(key);
            PrintFile.close();
        }

        public static bool getRegistered(string progName)
        {
            readData(progName);
            return KeyCheck.isValid(progName, name, key);
        }
    }
}
