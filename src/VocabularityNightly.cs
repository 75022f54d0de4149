using System.Text.RegularExpressions;

namespace Obsalin
{
    public static class VocabularityNightly
    {
        public static class Text
        {
            /// <summary>The text without its line breaks and link addresses.</summary>
            public static string RemoveEscape(string text)
            {
                text = Regex.Replace(text, @"(https?|ftp)://\S+|www\.\S+", "");
                return Regex.Replace(text, @"\s*[\r\n]+\s*", " ").Trim();
            }
        }
    }
}
