/*
 * Serves read-only lookup lists as DataTables, each method running one SQL query through a new
 * DBHelper. Every method but GetLastLogiDeta uses DBHelper's default database. Query values are
 * passed only as named parameters, given as name, value pairs after the SQL.
 */
using System.Data;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Lookup lists.
    /// </summary>
    public class LookUpBL
    {
        /// <summary>
        /// Life insurers when isLife is true, general insurers otherwise.
        /// </summary>
        public DataTable GetCompanyList(bool isLife)
        {
            // The bool is bound to the islife column, so true and false each select one group of
            // companies, sorted by name.
            return new DBHelper().GetDataTable("SELECT compid, compname FROM companymast WHERE islife = @islife ORDER BY compname", "@islife", isLife);
        }

        public DataTable GetSalutation()
        {
            // Sorted by ID rather than by text, so the salutations keep their stored order.
            return new DBHelper().GetDataTable("SELECT salutationid, salutation FROM salutation ORDER BY salutationid");
        }

        public DataTable GetState()
        {
            return new DBHelper().GetDataTable("SELECT stateid, statename FROM statemast ORDER BY statename");
        }

        public DataTable GetSecuQuestions()
        {
            return new DBHelper().GetDataTable("SELECT secuquesid, question FROM secuquestion ORDER BY secuquesid");
        }

        public DataTable GetServTaxRate()
        {
            // Every rate is returned, oldest effective date first; nothing is filtered by date
            // here.
            return new DBHelper().GetDataTable("SELECT servtaxid, servtaxrate, effedate FROM servtaxmast ORDER BY effedate");
        }

        public DataTable GetEmiBankMast()
        {
            return new DBHelper().GetDataTable("SELECT bankid, bankname FROM emibankmast ORDER BY bankname");
        }

        public DataTable GetMailText(int id)
        {
            return new DBHelper().GetDataTable("SELECT mailid, subject, body FROM mailtext WHERE mailid = @id", "@id", id);
        }

        /// <summary>
        /// The latest sign-in recorded in the database named.
        /// </summary>
        public DataTable GetLastLogiDeta(string DbName)
        {
            // Opens DBHelper on the database named rather than the default one. Rows with no
            // lastlogin are skipped, and LIMIT 1 keeps only the most recent, so the table has at
            // most one row.
            return new DBHelper(DbName).GetDataTable(
                "SELECT ifaid, loginid, lastlogin FROM usermast WHERE lastlogin IS NOT NULL ORDER BY lastlogin DESC LIMIT 1");
        }

        /// <summary>
        /// The service client with these credentials; no row when they do not match.
        /// </summary>
        public DataTable GETWCFAuthMast(int AppID, string AppUSERID, string AppPASSWORD)
        {
            // All three values must match the same row. The password is compared in SQL and is not
            // among the selected columns.
            return new DBHelper().GetDataTable(
                "SELECT appid, appuserid, appname FROM wcfauthmast WHERE appid = @appid AND appuserid = @appuserid AND apppassword = @apppassword",
                "@appid", AppID, "@appuserid", AppUSERID, "@apppassword", AppPASSWORD);
        }

        public DataTable GetIFASupportDetails(int ifaid)
        {
            // Selects every column, so the table's shape follows the ifasupport table.
            return new DBHelper().GetDataTable("SELECT * FROM ifasupport WHERE ifaid = @ifaid", "@ifaid", ifaid);
        }
    }
}
