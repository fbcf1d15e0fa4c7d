using System;
using System.Windows.Forms;
using BelneRel.common;
using BelneRel.service;

namespace BelneRel
{
    static class Program
    {
        /// <summary>
        /// Sets the language named in Languages.txt beside the exe, then runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            ResourceCulture.SetCurrentCulture(new FormLoadService().GetLangues());
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
