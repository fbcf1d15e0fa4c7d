using System;

namespace BelneRel.Persistence
{
    /// <summary>
    /// Returns the language file's whole text, or null when the file does not exist; reading a
    /// whole file is what VersionInfoDAO already does.
    /// </summary>
    class GetLanguesDAO
    {
        public String GetLanguesInfo(String path)
        {
            return new VersionInfoDAO().getversionInfo(path);
        }
    }
}
