using System;
using BelneRel.Persistence;

namespace BelneRel.service
{
    class CopyRightService
    {
        //第三方版权文件的相对路径
        private String copyRightPath = "ImportantFiles/SystemConfig/copyright.txt";

        /// <summary>
        /// One element per line of the copyright file; the piece after the last newline is kept
        /// as the last element. An absent file gives an empty array.
        /// </summary>
        public string[] GetCopyinfo()
        {
            CopyrightDAO copyrightDAO = new CopyrightDAO();
            string copyRight = copyrightDAO.GetCopyRight(copyRightPath);
            if (copyRight == null)
            {
                return new string[0];
            }
            return copyRight.Replace("\r\n", "\n").Split('\n');
        }
    }
}
