// Stand-in for the program's hidden strings. The code names some of its texts only by number;
// they are not decoded here, and every number gives an empty string.
namespace evvilor
{
    public static class ResourceStrings
    {
        public static string GetString(int id)
        {
            return "";
        }
    }

    public static class StringDecoder
    {
        public static string Decode(int id)
        {
            return "";
        }
    }
}
