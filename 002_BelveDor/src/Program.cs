using System;
using System.Windows.Forms;
using BelveDor.Classes;
using BelveDor.FormSys;

namespace BelveDor
{
    static class Program
    {
        /// <summary>
        /// Starts the program: the MDI main window, kept in J_Var.frmMain for the forms that
        /// write to its status bar or open as its children.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            J_Var.frmMain = new mdiBelveDor();
            Application.Run(J_Var.frmMain);
        }
    }
}
