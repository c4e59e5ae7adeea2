using System.Data;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// AMC lists, service tax and the service-tax invoice logs.
    /// </summary>
    public class DistributorBL
    {
        const string InvoiceLogSelect = "SELECT l.*, a.amcname FROM mfservtaxinvolog l LEFT JOIN amcmast a ON a.amcid = l.amcid ";

        public DataTable GetAMCMastList()
        {
            return new DBHelper().GetDataTable("SELECT * FROM amcmast ORDER BY amcname");
        }

        public DataTable GetAMCList()
        {
            return new DBHelper().GetDataTable("SELECT amcid, amcname FROM amcmast ORDER BY amcname");
        }

        /// <summary>
        /// The AMCs that have a GST number, in the database named.
        /// </summary>
        public DataTable GetAMCMastListForGST(string DBName)
        {
            return new DBHelper(DBName).GetDataTable("SELECT amcid, amcname, amccode, gstnumb FROM amcmast WHERE gstnumb IS NOT NULL ORDER BY amcname");
        }

        /// <summary>
        /// The rate in force on mDate (yyyy-MM-dd): the one with the latest effective date not
        /// after it.
        /// </summary>
        public DataTable GetServTax(string mDate)
        {
            return new DBHelper().GetDataTable(
                "SELECT servtaxid, servtaxrate, effedate FROM servtaxmast WHERE effedate <= CAST(@mdate AS date) ORDER BY effedate DESC LIMIT 1",
                "@mdate", mDate);
        }

        public DataTable GetDistributorInvoices(string DBName)
        {
            return new DBHelper(DBName).GetDataTable(
                InvoiceLogSelect + "ORDER BY l.stinvologid");
        }

        public DataTable GetDistributorInvoByInvoLogID(string invoLogID, string DBName)
        {
            return new DBHelper(DBName).GetDataTable(
                InvoiceLogSelect + "WHERE l.stinvologid = CAST(@id AS int)",
                "@id", invoLogID);
        }

        public void SaveIFAServiceTaxInvoiceLog(DataTable dtInfo)
        {
            new DBHelper().SaveRows("ifaservtaxinvolog", dtInfo, "invologid");
        }

        /// <summary>
        /// Writes the rows as invoice logs and returns the logs written.
        /// </summary>
        public DataSet SaveMFServiceTaxInvoiceLog(DataTable dtInfo, string DBName)
        {
            DBHelper db = new DBHelper(DBName);
            return db.GetDataSet("SELECT * FROM mfservtaxinvolog WHERE stinvologid = ANY(@ids) ORDER BY stinvologid",
                "@ids", db.SaveRows("mfservtaxinvolog", dtInfo, "stinvologid").ToArray());
        }

        public void DeleteDistributorInvoices(int STInvoLogID, string DBName)
        {
            new DBHelper(DBName).ExecuteNonQuery("DELETE FROM mfservtaxinvolog WHERE stinvologid = @id", "@id", STInvoLogID);
        }
    }
}
