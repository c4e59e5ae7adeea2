/*
 * Declares the advisor report calls: fact sheet, MIS summaries and details, auto-utility and AUM
 * reconciliation reports, import log and per-asset-class counts.
 */
using System;
using System.Data;

namespace Bralerio.AppServices.IBridge.VMGold.MF
{
    /// <summary>
    /// Advisor fact sheet, MIS and auto-utility reports served by IFAFactSheetBridge.
    /// </summary>
    public interface IIFAFactSheetBridge
    {
        DataSet GetIFAFactSheet(int IFAID, int DistId);
        /// <summary>
        /// ifaids is a string, while other calls here take a single int IFAID.
        /// </summary>
        DataSet GetIFAMISSummary(string ifaids);
        DataSet GetIFAAutoUtilitySummary(string ifaids, String RequDate, int ReportType);
        DataSet GetIFAAutoAUMRecoReport(string ifaids, String RequDate, int ReportType);
        DataSet GetIFAMISDetails(int type, string category, string ifaids, int MonId);
        DataSet GetIFAAutoUtilityDetails(int type, string category, string ifaids, int MonId);
        /// <summary>
        /// The only call that takes a DataRow; it returns a DataSet.
        /// </summary>
        DataSet UpdateSupportDetails(DataRow mRow);
        DataSet GetIFAImportLog(int IFAID);
        DataSet GETDISTRIBUTOR(int IFAID, int DISTID);
        DataSet GetAssetClassWiseDataCount(int IFAID);
    }
}
