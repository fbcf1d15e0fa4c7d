using System;
using System.IO;

namespace BelneRel.Persistence
{
    /// <summary>
    /// Returns the language file's whole text, or null when the file does not exist.
    /// </summary>
    class GetLanguesDAO
    {
        public String GetLanguesInfo(String path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            return File.ReadAllText(path);
        }
    }
}
