using System;
using System.Windows.Forms;
using BelneRel.common;
using BelneRel.service;

namespace BelneRel
{
    static class Program
    {
        /// <summary>
        /// Works in the exe's folder, where the program's files are named relative to it, sets the
        /// language named in Languages.txt there, then runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            System.IO.Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            ResourceCulture.SetCurrentCulture(new FormLoadService().GetLangues());
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
