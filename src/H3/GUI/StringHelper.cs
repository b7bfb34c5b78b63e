/*
 * Shortens text past a length and appends suffix: ("abcdef", 3, "...") gives "abc...".
 */
namespace H3.GUI
{
    public static class StringHelper
    {
        public static string Left(string s, int length, string suffix)
        {
            if (s.Length > length)
                return s.Substring(0, length) + suffix;
            return s;
        }
    }
}
