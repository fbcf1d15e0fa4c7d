/*
 * Keeps VPN server records in one in-memory DataTable, loaded through ServerDAO when the singleton
 * is built, and writes the whole table back through ServerDAO after each change. Rows are matched
 * on the PKey column, while VpnName, Server, UserName and Comment are addressed by column
 * positions 1, 2, 3 and 5, so the table must keep that column order. getServers hands out the same
 * table, so callers see and alter the shared state. Detect3264 stands apart and asks WMI for the
 * processor address width.
 */
using System;
using System.Linq;
using System.Management;

using BelneRel.Entity;
using BelneRel.Persistence;
using System.Data;

namespace BelneRel.service
{
    class ServerService
    {
        /// <summary>
        /// The singleton's table is read once, when the type is initialised; Delete builds a second
        /// instance only to reread it.
        /// </summary>
        private static readonly ServerService instance = new ServerService();

        #region//变量
        private DataTable servers;

        #endregion

        private ServerService()
        {
            IServerDAO dao = new ServerDAO();
            servers = dao.RetriveServers();
        }

        public static ServerService GetInstance()
        {
            return instance;
        }
        /// <summary>
        /// Vpn Server新规
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Add(ServerEntity entity)
        {
            IServerDAO dao = new ServerDAO();

            if (servers != null)
            {
                // NewRow takes the table's schema; nothing here stops two rows from sharing a
                // PKey.
                DataRow dr = servers.NewRow();
                dr["PKey"] = entity.PKey;
                dr[1] = entity.VpnName;
                dr[2] = entity.Server;
                dr[3] = entity.UserName;
                dr["Password"] = entity.Password;
                dr[5] = entity.Comment;
                dr["State"] = entity.State;
                servers.Rows.Add(dr);
            }
            dao.SaveServers(servers);

            return 0;
        }
        /// <summary>
        /// 保存Vpn Server状态
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int SaveEntity(ServerEntity entity)
        {
            IServerDAO dao = new ServerDAO();

            if (servers != null)
            {
                for (int i = 0; i < servers.Rows.Count; i++)
                {
                    // Keys are compared as strings here, so 1 and 01 do not match, unlike Delete
                    // and Edit, which compare parsed integers; every matching row gets the new
                    // State.
                    if (servers.Rows[i]["PKey"].ToString() == entity.PKey.ToString())
                    {
                        servers.Rows[i]["State"] = entity.State.ToString();
                    }
                }
            }
            dao.SaveServers(servers);

            return 0;
        }
        /// <summary>
        /// 删除Vpn Server
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Delete(ServerEntity entity)
        {
            if (servers != null)
            {
                // A second instance rereads the stored table and replaces the in-memory one, so
                // edits not yet saved are dropped before the delete.
                ServerService ss = new ServerService();
                servers = ss.getServers();
                if (servers.Rows.Count > 0)
                {
                    for (int i = 0; i < servers.Rows.Count; i++)
                    {
                        if (int.Parse(servers.Rows[i]["PKey"].ToString()) == int.Parse(entity.PKey.ToString()))
                        {
                            try
                            {
                                // Delete marks the row for removal; an exception here is logged
                                // and the loop goes on to the remaining rows.
                                servers.Rows[i].Delete();
                            }
                            catch (Exception ex)
                            {
                                DebugService debug = new DebugService();
                                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
                            }
                        }
                    }
                    // The table is saved only when the reread table has rows.
                    IServerDAO dao = new ServerDAO();
                    dao.SaveServers(servers);
                }
            }

            return 0;
        }
        /// <summary>
        /// 检测系统是32还是64
        /// </summary>
        /// <returns></returns>
        public string Detect3264()
        {

            ConnectionOptions oConn = new ConnectionOptions();

            ManagementScope oMs = new ManagementScope("\\\\localhost", oConn);
            //获取操作系统版本类型
            ObjectQuery oQuery = new ObjectQuery("select AddressWidth from Win32_Processor");

            ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oMs, oQuery);

            ManagementObjectCollection oReturnCollection = oSearcher.Get();

            string addressWidth = null;

            // With several processors the last one's width wins, for example "64"; null is
            // returned when the query yields no rows.
            foreach (ManagementObject oReturn in oReturnCollection)
            {

                addressWidth = oReturn["AddressWidth"].ToString();
            }
            oReturnCollection.Dispose();
            oSearcher.Dispose();

            return addressWidth;
        }

        /// <summary>
        /// 修改vpn server
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Edit(ServerEntity entity)
        {
            // int.Parse throws FormatException on a non-numeric key, and nothing here catches it;
            // an empty or null table is left alone and nothing is saved.
            if (servers != null && servers.Rows.Count > 0)
            {
                for (int i = 0; i < servers.Rows.Count; i++)
                {
                    if (int.Parse(servers.Rows[i]["PKey"].ToString()) == int.Parse(entity.PKey.ToString()))
                    {
                        // Each value goes through ToString, so a null entity field throws
                        // NullReferenceException instead of writing an empty cell.
                        servers.Rows[i][1] = entity.VpnName.ToString();
                        servers.Rows[i][2] = entity.Server.ToString();
                        servers.Rows[i][3] = entity.UserName.ToString();
                        servers.Rows[i]["Password"] = entity.Password.ToString();
                        servers.Rows[i][5] = entity.Comment.ToString();
                        servers.Rows[i]["State"] = entity.State.ToString();
                    }

                }
                ServerDAO dao = new ServerDAO();
                dao.SaveServers(servers);
            }
            return 0;
        }
        /// <summary>
        /// 查找VpnServer
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ServerEntity GetServerById(int id)
        {
            // With no matching row the freshly built entity is returned unchanged; with several
            // matches the last one's values win.
            ServerEntity entity = new ServerEntity();
            if (servers != null && servers.Rows.Count > 0)
            {
                for (int i = 0; i < servers.Rows.Count; i++)
                {
                    if (servers.Rows[i]["PKey"].ToString() == id.ToString())
                    {
                        entity.PKey = servers.Rows[i]["PKey"].ToString();
                        entity.VpnName = servers.Rows[i][1].ToString();
                        entity.Server = servers.Rows[i][2].ToString();
                        entity.Password = servers.Rows[i]["Password"].ToString();
                        entity.Comment = servers.Rows[i][5].ToString();
                        entity.State = servers.Rows[i]["State"].ToString();
                        entity.UserName = servers.Rows[i][3].ToString();
                    }
                }
            }
            return entity;
        }
        /// <summary>
        /// 获取vpn server 列表
        /// </summary>
        /// <returns></returns>
        public DataTable getServers()
        {

            // Returns the shared table itself, not a copy.
            return servers;
        }
    }
}
