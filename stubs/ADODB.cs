// Stand-in for the ADODB primary interop assembly (adodb.dll, ActiveX Data Objects over OLE DB). Its only
// caller, TrnImportMaster, opens an older version's Access .mdb through the Jet OLE DB provider; Open opens
// that file through the OLE DB stand-in (stubs/OleDb.cs), which reads it as SQLite.
using System.Data.OleDb;

namespace ADODB
{
    public class Connection
    {
        private OleDbConnection J_Conn;

        public void Open(string ConnectionString = "", string UserID = "", string Password = "", int Options = -1)
        {
            J_Conn = new OleDbConnection(ConnectionString);
            J_Conn.Open();
        }
    }

    /// <summary>Only created by the caller, never read.</summary>
    public class Recordset
    {
    }
}
