using System;
using BelneRel.Persistence;

namespace BelneRel.service {
    class PassService {
        //pass.txt文件地址
        public String passPath = "";

        /*
         * 构造方法
         */

        public PassService() {
            // Built from the executing assembly's folder, not the current directory:
            // C:\App\BelneRel.exe gives C:\App\ImportantFiles\openvpn\pass.txt.
            String CurrentPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            String parentPath = CurrentPath.Substring(0, CurrentPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
            passPath = parentPath + "\\ImportantFiles\\openvpn\\pass.txt";
        }

        /*
         * 往pass.txt文件中写入信息
         * contents : 写入到pass.txt文件中的内容
         **/
        public int WritePass(String contents) {
            return PassDAO.WritePass(passPath, contents);
        }

        /*
         * 将pass.txt文件删除
         **/
        public int DeletePass() {
            return PassDAO.DeletePass(passPath);
        }
    }
}
