/*
 * Declares saving a server DataTable, which returns an int, and retrieving one.
 */
using System.Data;
namespace BelneRel.Persistence
{
    interface  IServerDAO
    {
        int SaveServers(DataTable dt);
        DataTable RetriveServers();
    }
}
