/*
 * Reads a file's whole text by its path, and returns null when the file is missing.
 */
using System;
using System.IO;
namespace BelneRel.Persistence
{
    class VersionInfoDAO
    {
        public String getversionInfo(String url)
        {
            if (!File.Exists(url))
            {
                return null;
            }
            return File.ReadAllText(url);
        }

    }
}
