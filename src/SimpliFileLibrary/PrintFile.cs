using System.IO;

namespace SimpliFileLibrary
{
    /// <summary>
    /// Writes one open text file at a time: makePrinter or makePrinterAppend opens it, print and
    /// println write to it, close ends it.
    /// </summary>
    public class PrintFile
    {
        private static StreamWriter writer;

        public static void makePrinter(string path)
        {
            writer = new StreamWriter(path, false);
        }

        public static void makePrinterAppend(string path)
        {
            writer = new StreamWriter(path, true);
        }

        public static void print(string text)
        {
            writer.Write(text);
        }

        public static void println(string text)
        {
            writer.WriteLine(text);
        }

        public static void close()
        {
            writer.Close();
        }
    }
}
