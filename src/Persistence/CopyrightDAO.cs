/*
 * Reads a file's whole text by its path, and returns null when the file does not exist.
 */
using System.IO;

namespace BelneRel.Persistence
{
    class CopyrightDAO
    {
        public string GetCopyRight(string Url)
        {
            if (!File.Exists(Url))
            {
                return null;
            }

            return File.ReadAllText(Url);
        }
    }
}
