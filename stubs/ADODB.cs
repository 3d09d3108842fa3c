// Stand-in for the ADODB primary interop assembly (adodb.dll, ActiveX Data Objects over OLE DB). Its only
// caller, TrnImportMaster, opens an Access .mdb file through the Jet OLE DB provider; the Jet engine runs on
// Windows only, so Open refuses the connection with an exception the caller's error path reports.
using System;
using System.Data.Common;

namespace ADODB
{
    public class Connection
    {
        public void Open(string ConnectionString = "", string UserID = "", string Password = "", int Options = -1)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = ConnectionString;
            object provider, dataSource;
            builder.TryGetValue("Provider", out provider);
            builder.TryGetValue("Data Source", out dataSource);
            throw new InvalidOperationException("The Microsoft Jet database engine is not available on this system (provider '"
                + provider + "'), so '" + dataSource + "' cannot be opened.");
        }
    }

    /// <summary>Only created by the caller, never read.</summary>
    public class Recordset
    {
    }
}
