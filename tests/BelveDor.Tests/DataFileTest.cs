using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelveDor.Classes;

namespace BelveDor.Tests
{
    // Each test on a fresh data file in a folder of its own, with the program's questions answered;
    // the windows it leaves open are closed and the folder removed after it.
    public abstract class DataFileTest : IDisposable
    {
        protected readonly string strFolder = Path.Combine(Path.GetTempPath(), "belvedor-" + Guid.NewGuid().ToString("N"));
        protected readonly DMLService dml = new DMLService();

        protected DataFileTest(DialogResult answer)
        {
            J_Var.frmMain = null;
            J_Var.J_pDatabaseName = strFolder;
            J_Var.J_pMsAccessDatabaseName = "BelveDor.db";
            CommonService.J_pAutoAnswer = answer;
            CommonService.J_pLastMessage = null;
        }

        public void Dispose()
        {
            foreach (Form frm in Application.OpenForms.Cast<Form>().ToArray())
                frm.Dispose();
            dml.Dispose();
            CommonService.J_pAutoAnswer = null;
            if (Directory.Exists(strFolder))
                Directory.Delete(strFolder, true);
        }

        // A control or value the form keeps in a field of its own.
        protected static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }
    }
}
