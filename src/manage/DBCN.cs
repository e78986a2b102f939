/*
 * Builds an OLE DB connection for the Jet 4.0 provider to a database file. The file's
 * site-relative path is read from the connstr app setting and mapped to disk with Server.MapPath.
 */
using System.Web;
using System.Data.OleDb;
using System.Configuration;

namespace manage
{
    namespace SystemDAL
    {
        public class DBCN
        {
            public OleDbConnection Get_Conn(ref string str_Err)
            {
                try
                {
                    return new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + System.Web.HttpContext.Current.Server.MapPath(ConfigurationSettings.AppSettings["connstr"]));
                }
                catch
                {
                    // Any exception, including one from a missing HttpContext, ends here and
                    // returns null.
                    str_Err = "错误";
                    return null;
                }

            }

        }

    }
}
