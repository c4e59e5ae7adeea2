/*
 * Declares distributor calls for AMC lists, service tax and service-tax invoice logs. Some calls
 * take a DBName and their counterparts do not; the two invoice-log saves also differ in return
 * type.
 */
using System.Data;

namespace Bralerio.AppServices.IBridge.VMGold.MF
{
    /// <summary>
    /// AMC lists, service tax and service-tax invoice logs served by DistributorBridge.
    /// </summary>
    public interface IDistributorBridge
    {
        DataTable GetAMCMastList();
        DataTable GetAMCList();
        DataTable GetAMCMastListForGST(string DBName);
        /// <summary>
        /// mDate is a string, so the caller must use whatever date format the implementer expects.
        /// </summary>
        DataTable GetServTax(string mDate);
        DataTable GetDistributorInvoices(string DBName);
        DataTable GetDistributorInvoByInvoLogID(string invoLogID, string DBName);
        void SaveIFAServiceTaxInvoiceLog(DataTable dtInfo);
        DataSet SaveMFServiceTaxInvoiceLog(DataTable dtInfo, string DBName);
        void DeleteDistributorInvoices(int STInvoLogID, string DBName);
    }
}
