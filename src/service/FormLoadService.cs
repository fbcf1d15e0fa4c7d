using System;
using System.Windows.Forms;
using BelneRel.Persistence;

namespace BelneRel.service {
    internal class FormLoadService {
        /// <summary>
        /// 遍历语言文件内容
        /// </summary>
        public String GetLangues() {
            String FilePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // Cutting at the last directory separator drops the file name and leaves the assembly's folder,
            // where Languages.txt must sit.
            FilePath = FilePath.Substring(0, FilePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
            FilePath += "\\Languages.txt";
            GetLanguesDAO getLanguesDAO = new GetLanguesDAO();
            string langues = getLanguesDAO.GetLanguesInfo(FilePath);
            return langues;
        }
    }
}
