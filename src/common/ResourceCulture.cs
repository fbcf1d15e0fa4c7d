using System;
using System.Globalization;
using System.Resources;
using System.Threading;

namespace BelneRel.common
{
    /// <summary>
    /// Localized strings from the Strings resources (English, and the zh-CN set), looked up in the
    /// culture of the calling thread; the forms copy that culture to every thread they start.
    /// </summary>
    public class ResourceCulture
    {
        private static ResourceManager resourceManager = new ResourceManager("BelneRel.common.Strings", typeof(ResourceCulture).Assembly);

        /// <summary>
        /// Sets the culture by name, such as "en-US" or "zh-CN"; an empty name keeps the current one.
        /// </summary>
        public static void SetCurrentCulture(String name)
        {
            if (!String.IsNullOrEmpty(name) && name.Trim() != "")
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(name.Trim());
            }
        }

        public static String GetString(String id)
        {
            return resourceManager.GetString(id, Thread.CurrentThread.CurrentCulture);
        }
    }
}
