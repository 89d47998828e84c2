// Stand-in for the J# runtime (package java.io): only the members that this program calls.
// The path is kept as given; the program joins paths with "\\".
using System.IO;

namespace java.io
{
    public class File
    {
        private readonly string path;

        public File(string path)
        {
            this.path = path;
        }

        public bool exists()
        {
            return System.IO.File.Exists(this.path) || Directory.Exists(this.path);
        }

        public bool isFile()
        {
            return System.IO.File.Exists(this.path);
        }

        public bool isDirectory()
        {
            return Directory.Exists(this.path);
        }

        public long length()
        {
            return this.isFile() ? new FileInfo(this.path).Length : 0L;
        }

        public string getName()
        {
            return this.path.Substring(System.Math.Max(this.path.LastIndexOf('\\'), this.path.LastIndexOf('/')) + 1);
        }

        public string getAbsolutePath()
        {
            return Path.GetFullPath(this.path);
        }

        // The names in the folder, or null when this is no folder.
        public string[] list()
        {
            if (!this.isDirectory())
            {
                return null;
            }
            string[] entries = Directory.GetFileSystemEntries(this.path);
            for (int i = 0; i < entries.Length; i++)
            {
                entries[i] = new File(entries[i]).getName();
            }
            return entries;
        }
    }
}
