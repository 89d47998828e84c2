using System.IO;

namespace SimpliFileLibrary
{
    /// <summary>
    /// Reads text files whole or as lines; a line is given without its line end.
    /// </summary>
    public class ReadFile
    {
        public static java.util.Vector readFile(string path)
        {
            java.util.Vector lines = new java.util.Vector();
            using (StreamReader reader = new StreamReader(path))
            {
                for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
                {
                    lines.addElement(line);
                }
            }
            return lines;
        }

        public static int countFileLines(string path)
        {
            return readFile(path).size();
        }

        public static string readFileToString(string path)
        {
            return File.ReadAllText(path);
        }

        // The first length characters of the file, or all of it when it is shorter.
        public static string readFileToString(string path, int length)
        {
            using (StreamReader reader = new StreamReader(path))
            {
                char[] buffer = new char[length];
                return new string(buffer, 0, reader.ReadBlock(buffer, 0, length));
            }
        }
    }
}
