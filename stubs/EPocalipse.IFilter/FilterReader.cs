// Stand-in for EPocalipse.IFilter.FilterReader, which reads the text of a file through the
// Windows IFilter COM host (not available here). This one gives the text of a file that reads as
// text (UTF-8, or UTF-16/UTF-8 with a byte order mark) and an empty text for any other file.
using System.IO;
using System.Text;

namespace EPocalipse.IFilter
{
    public class FilterReader : StringReader
    {
        public FilterReader(string fileName)
            : base(ReadText(fileName))
        {
        }

        private static string ReadText(string fileName)
        {
            string text;
            try
            {
                using (var reader = new StreamReader(fileName, new UTF8Encoding(false, true), true))
                {
                    text = reader.ReadToEnd();
                }
            }
            catch (DecoderFallbackException)
            {
                return string.Empty;
            }
            // Binary files that happen to decode still carry NUL characters.
            return text.IndexOf('\0') >= 0 ? string.Empty : text;
        }
    }
}
