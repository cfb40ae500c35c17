/*
 * Supplies the SQL Server connection string for the Scales_Cloud database on the local SQLEXPRESS
 * instance, using an SQL login.
 */
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Web;

namespace Data_Worker
{
    class Connection
    {
        public Connection()
        {

        }
        public string ConnectionString()
        {
            return "data source=.\\SQLEXPRESS;database=Scales_Cloud;User ID=Scales_Cloud_Admin;Password=<password>;";
        }
    }
}
