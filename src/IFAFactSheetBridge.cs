/*
 * Serves fact-sheet, MIS, auto-utility, import-log, distributor and asset-class queries, plus one
 * support-detail update. Each call's arguments go unchanged to a newly created IFAFactSheetBL, and
 * the DataSet it produces is returned. Every method follows the same pattern: create the business
 * object, return its result, rethrow any exception as is, and clear the local reference in
 * finally. No fields are kept, so calls share no state and may be made in any order.
 */
#region USING DIRECTIVES

using System;
using System.Data;

using Bralerio.AppServices.IBridge.VMGold.MF;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.AppServices.IBridge.VMGold.DEMasterDetail;


#endregion

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// Implements IIFAFactSheetBridge so callers can depend on the interface; with no fields, one
    /// instance can serve any number of calls.
    /// </summary>
    public class IFAFactSheetBridge : IIFAFactSheetBridge
    {
        /// <summary>
        /// Gets the IFA fact sheet.
        /// </summary>
        /// <param name="IFAID">The IFA id.</param>
        /// <param name="DistId">The distributor id.</param>
        /// <returns>System.Data.DataSet</returns>
        public DataSet GetIFAFactSheet(int IFAID, int DistId)
        {
            // Declared outside the try so the finally block can reach it; it stays null if the
            // constructor throws.
            IFAFactSheetBL bl = null;
            try
            {
                // A new business object is built for every call, so no instance is reused between
                // methods or between calls.
                bl = new IFAFactSheetBL();
                // The DataSet comes straight from the business layer; nothing here filters or
                // reshapes it.
                return bl.GetIFAFactSheet(IFAID, DistId);
            }
            catch
            {
                // A bare throw rethrows the original exception with its stack trace intact, so
                // callers see the business layer's failure directly.
                throw;
            }
            finally
            {
                // Runs after the return expression has been evaluated, so clearing the local
                // leaves the DataSet handed back to the caller untouched.
                bl = null;
            }
        }

        /// <summary>
        /// Gets the IFA MIS summary.
        /// </summary>
        /// <param name="ifaids">The ifaids.</param>
        /// <returns>System.Data.DataSet</returns>
        public DataSet    GetIFAMISSummary(string ifaids)
        {
            IFAFactSheetBL bl = null;
            try
            {
                bl = new IFAFactSheetBL();
                // The ifaids string is passed through exactly as given; any splitting or parsing
                // of its contents happens in the business layer.
                return bl.GetIFAMISSummary(ifaids);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }

        /// <summary>
        /// Gets the Auto Utility summary.
        /// </summary>
        /// <param name="ifaids">The ifaids.</param>
        /// <param name="RequDate">The Req Date.</param>
        /// <param name="ReportType">Type of the report.</param>
        /// <returns>System.Data.DataSet</returns>
        public DataSet GetIFAAutoUtilitySummary(string ifaids, String RequDate, int ReportType)
        {
            IFAFactSheetBL bl = null;
            try
            {
                bl = new IFAFactSheetBL();
                // RequDate travels as a string rather than a DateTime, so its format is whatever
                // the business layer expects; nothing is checked here.
                return bl.GetIFAAutoUtilitySummary(ifaids, RequDate, ReportType);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }

        /// <summary>
        /// Takes the same three parameters as GetIFAAutoUtilitySummary but forwards them to the
        /// business layer's GetIFAAutoAUMRecoReport.
        /// </summary>
        public DataSet GetIFAAutoAUMRecoReport(string ifaids, String RequDate, int ReportType)
        {
            IFAFactSheetBL bl = null;
            try
            {
                bl = new IFAFactSheetBL();
                return bl.GetIFAAutoAUMRecoReport(ifaids, RequDate, ReportType);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }

        /// <summary>
        /// Gets the IFA MIS details
        /// </summary>
        /// <param name="type">type</param>
        /// <param name="category">category</param>
        /// <param name="ifaids">ifaids</param>
        /// <param name="MonId">MonId</param>
        /// <returns>System.Data.DataSet</returns>
        public DataSet GetIFAMISDetails(int type, string category, string ifaids, int MonId)
        {
            IFAFactSheetBL bl = null;
            try
            {
                bl = new IFAFactSheetBL();
                // type, category, ifaids and MonId are forwarded in the same order they arrive.
                return bl.GetIFAMISDetails(type, category, ifaids, MonId);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }

        /// <summary>
        /// Gets the Auto Utility Details
        /// </summary>
        /// <param name="type">type</param>
        /// <param name="category">category</param>
        /// <param name="ifaids">ifaids</param>
        /// <param name="MonId">MonId</param>
        /// <returns>System.Data.DataSet</returns>
        public DataSet GetIFAAutoUtilityDetails(int type, string category, string ifaids, int MonId)
        {
            IFAFactSheetBL bl = null;
            try
            {
                bl = new IFAFactSheetBL();
                return bl.GetIFAAutoUtilityDetails(type, category, ifaids, MonId);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }

        /// <summary>
        /// Updates the record for support.
        /// </summary>
        /// <param name="mRow">The m row.</param>
        /// <returns>System.Data.DataSet</returns>
        public DataSet UpdateSupportDetails(DataRow mRow)
        {
            IFAFactSheetBL bl = null;
            try
            {
                bl = new IFAFactSheetBL();
                // The only method that passes a DataRow rather than scalar values; since DataRow
                // is a reference type, the caller's row object itself reaches the business layer.
                return bl.UpdateSupportDetails(mRow);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }

        /// <summary>
        /// Gets the IFA Log Details
        /// </summary>
        /// <param name="IFAID">IFAID</param>
        /// <returns>System.Data.DataSet</returns>
        public DataSet GetIFAImportLog(int IFAID)
        {
            IFAFactSheetBL bl = null;
            try
            {
                bl = new IFAFactSheetBL();
                return bl.GetIFAImportLog(IFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }

        /// <summary>
        /// Takes the same IFA and distributor ids as GetIFAFactSheet but calls the business layer's
        /// GETDISTRIBUTOR instead.
        /// </summary>
        public DataSet GETDISTRIBUTOR(int IFAID, int DISTID)
        {
            IFAFactSheetBL bl = null;
            try
            {
                bl = new IFAFactSheetBL();
                return bl.GETDISTRIBUTOR(IFAID, DISTID);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }
        /// <summary>
        /// Needs only the IFA id; the tables and columns of the result are decided entirely by the
        /// business layer.
        /// </summary>
        public DataSet GetAssetClassWiseDataCount(int IFAID)
        {
            IFAFactSheetBL bl = null;
            try
            {
                bl = new IFAFactSheetBL();
                return bl.GetAssetClassWiseDataCount(IFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }

    }
}
