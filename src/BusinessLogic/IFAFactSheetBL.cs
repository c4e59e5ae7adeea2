using System;
using System.Data;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Advisor fact sheet, MIS and auto-utility reports. ifaids is a comma-separated list of
    /// IFAIDs; MonId a month as yyyyMM; ReportType 2 reports the month of RequDate, any other
    /// value its day.
    /// </summary>
    public class IFAFactSheetBL
    {
        const string IFAIDList = "CAST(string_to_array(@ifaids, ',') AS int[])";

        /// <summary>
        /// Table: the advisor with the distributor code; Table1: its folios and AUM by asset class.
        /// </summary>
        public DataSet GetIFAFactSheet(int IFAID, int DistId)
        {
            return new DBHelper().GetDataSet(
                "SELECT m.ifaid, m.ifaname, m.emailid, m.mobinumb, m.subdomain, d.distid, d.distcode, d.distname FROM ifamast m JOIN ifadist d ON d.ifaid = m.ifaid WHERE m.ifaid = @ifaid AND d.distid = @distid;"
                + "SELECT assetclass, count(*) AS folios, sum(aum) AS aum FROM ifafolio WHERE ifaid = @ifaid AND distid = @distid GROUP BY assetclass ORDER BY assetclass",
                "@ifaid", IFAID, "@distid", DistId);
        }

        /// <summary>
        /// The advisors' transactions, counted and summed by category.
        /// </summary>
        public DataSet GetIFAMISSummary(string ifaids)
        {
            return new DBHelper().GetDataSet(
                "SELECT ifaid, category, count(*) AS trancount, sum(amount) AS amount FROM ifatran WHERE ifaid = ANY(" + IFAIDList + ") GROUP BY ifaid, category ORDER BY ifaid, category",
                "@ifaids", ifaids);
        }

        /// <summary>
        /// The advisors' requests of the day or month, counted by flag.
        /// </summary>
        public DataSet GetIFAAutoUtilitySummary(string ifaids, String RequDate, int ReportType)
        {
            return new DBHelper().GetDataSet(
                "SELECT ifaid, flag, count(*) AS requests, count(processdate) AS processed FROM autoaumlog WHERE ifaid = ANY(" + IFAIDList + ") AND date_trunc(@period, requdate) = date_trunc(@period, CAST(@requdate AS timestamp)) GROUP BY ifaid, flag ORDER BY ifaid, flag",
                "@ifaids", ifaids, "@period", ReportType == 2 ? "month" : "day", "@requdate", RequDate);
        }

        /// <summary>
        /// The folios the advisors' requests reconciled in the day or month.
        /// </summary>
        public DataSet GetIFAAutoAUMRecoReport(string ifaids, String RequDate, int ReportType)
        {
            return new DBHelper().GetDataSet(
                "SELECT * FROM autoaumreconlog WHERE ifaid = ANY(" + IFAIDList + ") AND date_trunc(@period, logdate) = date_trunc(@period, CAST(@requdate AS timestamp)) ORDER BY ifaid, reconlogid",
                "@ifaids", ifaids, "@period", ReportType == 2 ? "month" : "day", "@requdate", RequDate);
        }

        /// <summary>
        /// The advisors' transactions of this type and category in the month.
        /// </summary>
        public DataSet GetIFAMISDetails(int type, string category, string ifaids, int MonId)
        {
            return new DBHelper().GetDataSet(
                "SELECT * FROM ifatran WHERE trantype = @type AND category = @category AND ifaid = ANY(" + IFAIDList + ") AND to_char(trandate, 'YYYYMM') = CAST(@monid AS text) ORDER BY ifaid, trandate",
                "@type", type, "@category", category, "@ifaids", ifaids, "@monid", MonId);
        }

        /// <summary>
        /// The advisors' requests with this flag (category) in the month: processed ones when type
        /// is 1, pending ones otherwise.
        /// </summary>
        public DataSet GetIFAAutoUtilityDetails(int type, string category, string ifaids, int MonId)
        {
            return new DBHelper().GetDataSet(
                "SELECT * FROM autoaumlog WHERE (processdate IS NOT NULL) = (@type = 1) AND flag = @category AND ifaid = ANY(" + IFAIDList + ") AND to_char(requdate, 'YYYYMM') = CAST(@monid AS text) ORDER BY ifaid, autoaumid",
                "@type", type, "@category", category, "@ifaids", ifaids, "@monid", MonId);
        }

        /// <summary>
        /// Writes the advisor's support details and returns them as stored.
        /// </summary>
        public DataSet UpdateSupportDetails(DataRow mRow)
        {
            DBHelper db = new DBHelper();
            object ifaid = db.SaveRow("ifasupport", mRow, "ifaid");
            return db.GetDataSet("SELECT * FROM ifasupport WHERE ifaid = @ifaid", "@ifaid", ifaid);
        }

        public DataSet GetIFAImportLog(int IFAID)
        {
            return new DBHelper().GetDataSet("SELECT * FROM ifaimportlog WHERE ifaid = @ifaid ORDER BY importdate DESC, importlogid DESC", "@ifaid", IFAID);
        }

        public DataSet GETDISTRIBUTOR(int IFAID, int DISTID)
        {
            return new DBHelper().GetDataSet("SELECT * FROM ifadist WHERE ifaid = @ifaid AND distid = @distid", "@ifaid", IFAID, "@distid", DISTID);
        }

        /// <summary>
        /// The number of the advisor's folios in each asset class.
        /// </summary>
        public DataSet GetAssetClassWiseDataCount(int IFAID)
        {
            return new DBHelper().GetDataSet(
                "SELECT assetclass, count(*) AS datacount FROM ifafolio WHERE ifaid = @ifaid GROUP BY assetclass ORDER BY assetclass",
                "@ifaid", IFAID);
        }
    }
}
