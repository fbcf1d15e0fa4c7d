/*
 * Keeps the list of VPN connections in a tab-separated text file and loads it back into a
 * seven-column DataTable. SaveServers makes sure the file exists, then WriteDataTableToFile
 * overwrites it with a header line of raw column names and one line per row. RetriveServers builds
 * an empty table with CreateTableTitle, fills it through Read_File_ToString and Read_File_ToDt,
 * then swaps four column names for localized captions. Columns are written by position and read by
 * raw name, so the column order in CreateTableTitle is the file format.
 */
using System;
using System.Data;
using System.IO;
using BelneRel.common;
using BelneRel.Entity;

namespace BelneRel.Persistence
{
    class ServerDAO:IServerDAO
    {
        #region "open"
        /// <summary>
        /// 保存VPN连接信息
        /// </summary>
        /// <param name="dt">VPN连接信息集合</param>
        /// <returns></returns>
        public int SaveServers(DataTable dt)
        {

            // A null table writes nothing; the method returns 1 in every case.
            if (dt != null)
            {
                //连接信息不为空时
                if (dt.Rows.Count >= 0)
                {
                    // WriteDataTableToFile returns without writing when the file is missing, so it
                    // is created first; Close releases the handle before the writer opens it.
                    if (!File.Exists("ImportantFiles/SystemConfig/connectionInfo.txt"))
                    {
                        File.Create("ImportantFiles/SystemConfig/connectionInfo.txt").Close();
                    }

                    //保存到到配置文件
                    WriteDataTableToFile(dt, "ImportantFiles/SystemConfig/connectionInfo.txt");

                }
            }
           
            return 1;
        }


        /// <summary>
        /// 查询VPN连接信息
        /// </summary>
        /// <returns></returns>
        public DataTable RetriveServers()
        {
           
            //创建表头
            DataTable dt = CreateTableTitle();
            //文件存在时
            if (File.Exists("ImportantFiles/SystemConfig/connectionInfo.txt"))
            {
                //读取配置文件

                String readString = Read_File_ToString("ImportantFiles/SystemConfig/connectionInfo.txt");

                // Read_File_ToString gives null for an empty file, leaving the table with no rows.
                if (!String.IsNullOrEmpty(readString))
                {
                    //赋值到表头
                    dt = Read_File_ToDt(readString, dt);
                }

                //先判断标题名称并修改
                if (dt.Columns[1].ColumnName == "VPN_Name")
                {
                    // Renaming must come after the fill, because Read_File_ToDt addresses columns
                    // by raw name; each check leaves an already changed name alone. PKey, Password
                    // and State keep their raw names.
                    dt.Columns[1].ColumnName = common.ResourceCulture.GetString("listvpnname");
                }
                if (dt.Columns[2].ColumnName == "Server")
                {
                    dt.Columns[2].ColumnName = common.ResourceCulture.GetString("listserverip");
                }
                if (dt.Columns[3].ColumnName == "UserName")
                {
                    dt.Columns[3].ColumnName = common.ResourceCulture.GetString("listusername");
                }
                if (dt.Columns[5].ColumnName == "Comment")
                {
                    dt.Columns[5].ColumnName = common.ResourceCulture.GetString("listcomment");
                }

                return dt;
                
            }

            // Without the file the empty table keeps all raw column names.
            return dt;
        }


        /// <summary>
        /// 读取指定文件
        /// </summary>
        /// <param name="Path"></param>
        /// <returns></returns>
        /// 
        public String ReadNetWork(String Path)
        {
            // Reads the whole file as UTF-8 in one call and closes it before returning.
            return File.ReadAllText(Path, System.Text.Encoding.UTF8);
        }




        #endregion


        #region "private"
        /// <summary>
        /// 读取文件
        /// </summary>
        /// <param name="Read_Path">文件路径</param>
        /// <returns>文件内容</returns>
        private String Read_File_ToString(String Read_Path)
        {
            //判断文件是否存在
            if (!File.Exists(Read_Path))
            {
                // A missing file and an empty file both give null, so callers cannot tell them
                // apart.
                return null;
            }

            //进行文本的读取
            StreamReader reader = new StreamReader(Read_Path);
            String tempString = reader.ReadToEnd();

            if (!String.IsNullOrEmpty(tempString))
            {
                reader.Close();
                return tempString;

            }
            else
            {
                reader.Dispose();
                reader.Close();
                return null;
            }

        }

        /// <summary>
        /// 格式化原有连接信息
        /// </summary>
        /// <param name="temp_info"></param>
        /// <param name="temp_dt"></param>
        /// <returns></returns>
        private DataTable Read_File_ToDt(String temp_info, DataTable temp_dt)
        {
            //按行截图文件传输 一行为一个
            String[] lines = temp_info.Split('\n');

            //数组大于0时，把每个数据赋给集合
            if (lines.Length > 0)
            {
                // Index 0 is the header line and the last element is the empty text after the
                // final newline, so both are skipped. A header and two rows split into four
                // elements, and the loop reads indexes 1 and 2.
                for (int i = 1; i < lines.Length -1; i++)
                {

                    // Every written line ends with a tab, so the split gives eight parts; a
                    // carriage return from a CRLF line ending lands in the unused eighth part, not
                    // in State.
                    String[] cols = (lines[i]).Split('\t');

                    //行对象
                    DataRow tempRow = temp_dt.NewRow();

                    // Text is converted to the Int32 type of PKey and State when assigned; text
                    // that is not a whole number throws, and a repeated PKey makes Rows.Add throw
                    // because the column is unique.
                    tempRow["PKey"] = cols[0];
                    tempRow["VPN_Name"] = cols[1];
                    tempRow["Server"] = cols[2];
                    tempRow["UserName"] = cols[3];
                    tempRow["Password"] = cols[4];
                    tempRow["Comment"] = cols[5];
                    tempRow["State"] = cols[6];

                    //表格添加数据
                    temp_dt.Rows.Add(tempRow);
                }
            }

            return temp_dt;
        }


        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="write_dt">写入集合</param>
        /// <param name="Write_Path">写入路径</param>
        /// <returns></returns>
        private void WriteDataTableToFile(DataTable write_dt, String Write_Path)
        {
            //判断文件是否存在
            if (!File.Exists(Write_Path))
            {
                // Writing never creates the file; SaveServers does that beforehand.
                return;
            }

            //写入文件
            if (write_dt.Rows.Count >= 0)
            {
                //进行文本的写入
                StreamWriter write = new StreamWriter(Write_Path);

                //写入头
                write.WriteLine("PKey" + "\t" + "VPN_Name" + "\t" + "Server" + "\t"
                    + "UserName" + "\t" + "Password" + "\t" + "Comment" + "\t" + "State");


                for (int i = 0; i < write_dt.Rows.Count; i++)
                {
                    String temRow = "";

                    // Takes the first seven columns by index and adds a tab after each one, the
                    // last included; DBNull values are written as empty text.
                    for (int j = 0; j < 7; j++)
                    {
                        temRow = temRow + write_dt.Rows[i][j] + "\t";
                    }


                    write.WriteLine(temRow);


                }

                // Disposing flushes the buffered text to the file and replaces its old contents.
                write.Dispose();
                write.Close();

            }

        }


        /// <summary>
        /// 初始化表头
        /// </summary>
        /// <returns></returns>
        public DataTable CreateTableTitle()
        {
            // Column order here must match the order WriteDataTableToFile writes and
            // Read_File_ToDt reads.
            DataTable myTable = new DataTable();
            //先用DataTable创建表名
            //创建表中列
            DataColumn myDataColumn = null;
            //创建列:第一列
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "PKey";
            myDataColumn.ReadOnly = false;
            // Unique makes the table reject a second row with the same PKey.
            myDataColumn.Unique = true;
            myTable.Columns.Add(myDataColumn);
            //创建列:VPN名称
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "VPN_Name";
            myDataColumn.ReadOnly = false;
            myDataColumn.Unique = false;
            myTable.Columns.Add(myDataColumn);
            //创建列：服务器IP
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "Server";
            myDataColumn.ReadOnly = false;
            myDataColumn.Unique = false;
            myTable.Columns.Add(myDataColumn);
            //创建列：用户名
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "UserName";
            myDataColumn.ReadOnly = false;
            myDataColumn.Unique = false;
            myTable.Columns.Add(myDataColumn);
            //创建列:密码
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "Password";
            myDataColumn.ReadOnly = false;
            myDataColumn.Unique = false;
            myTable.Columns.Add(myDataColumn);
            //创建列：注释
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "Comment";
            myDataColumn.ReadOnly = false;
            myDataColumn.Unique = false;
            myTable.Columns.Add(myDataColumn);
            //创建列：状态
            myDataColumn = new DataColumn();
            // Like PKey, State is an integer, so file text for it must parse as a number.
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "State";
            myDataColumn.ReadOnly = false;
            myDataColumn.Unique = false;
            myTable.Columns.Add(myDataColumn);

            return myTable;
        }



        #endregion

    }
}
