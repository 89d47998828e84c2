// Stand-in for the maker's licence key check, which can't be had here: it refuses every name
// and key, so every copy stays unregistered.
namespace SimpliFileLibrary
{
    public class KeyCheck
    {
        public static bool isValid(string progName, string name, string key)
        {
            return false;
        }
    }
}
