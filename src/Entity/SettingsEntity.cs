/*
 * Holds application settings as a plain object: two integer ports with defaults and six string
 * values that start as null. Every property reads and writes its backing field directly, with no
 * checks or conversion.
 */
namespace BelneRel.Entity
{
    public class SettingsEntity
    {
        /// <summary>
        /// Ports start at 10442 and 4911 unless a caller sets CaPort or ManagePort; any int is
        /// accepted, including negative or out-of-range port numbers.
        /// </summary>
        private int caPort = 10442;
        private int managePort = 4911;
        /// <summary>
        /// These values stay null until assigned, so any reader must handle null before parsing
        /// them.
        /// </summary>
        private string connectOnLaunch = null;
        private string automaticReconnect = null;
        private string debugLogging = null;
        private string toClose = null;
        private string language = null;
        private string currentSelectedKey = null;
        public string ConnectOnLaunch
        {
            get { return connectOnLaunch; }
            set { connectOnLaunch = value; }
        }
        public string AutomaticReconnect
        {
            get { return automaticReconnect; }
            set { automaticReconnect = value; }
        }
        public string DebugLogging
        {
            get { return debugLogging; }
            set { debugLogging = value; }
        }
        public string ToClose
        {
            get { return toClose; }
            set { toClose = value; }
        }
        public string Language
        {
            get { return language; }
            set { language = value; }
        }
        public string CurrentSelectedKey
        {
            get { return currentSelectedKey; }
            set { currentSelectedKey = value; }
        }
        public int CaPort { get { return caPort; } set { caPort = value; } }
        public int ManagePort { get { return managePort; } set { managePort = value; } }
    }
    
}
