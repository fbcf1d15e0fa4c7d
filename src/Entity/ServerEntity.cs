/*
 * Plain data holder for one VPN connection: seven string fields exposed through get/set properties
 * with no checks, each starting as null. The property names match the column names of the table
 * built in ServerDAO, where PKey and State are typed Int32 while here every value is a string.
 */
namespace BelneRel.Entity
{
    public class ServerEntity
    {
        private string pKey;
        private string vpnName;
        private string server;
        private string userName;
        private string comment;
        private string password;
        private string state;

        public string PKey
        {
            get { return pKey; }
            set { pKey = value; }
        }

        public string VpnName
        {
            get { return vpnName; }
            set { vpnName = value; }
        }

        public string Server
        {
            get { return server; }
            set { server = value; }
        }

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public string State
        {
            get { return state; }
            set { state = value; }
        }

        public ServerEntity()
        {

        }


    }
}
