/*
 * Forwards distributor, AMC and invoice requests to DistributorBL and returns the results
 * unchanged, implementing IDistributorBridge. Unlike the per-call locals used elsewhere, each
 * method stores a new DistributorBL in one instance field, makes a single call through it, and
 * clears it in finally, so the field is null between calls. Exceptions from the business layer are
 * rethrown as is.
 */
using System.Data;
using Bralerio.AppServices.IBridge.VMGold.MF;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    public class DistributorBridge : IDistributorBridge
    {
        /// <summary>
        /// Every method overwrites this field on entry and clears it on exit, so no method can rely
        /// on a value left behind by another.
        /// </summary>
        DistributorBL distributorBL = null;

        public DataTable GetAMCMastList()
        {
            try
            {
                distributorBL = new DistributorBL();
                return distributorBL.GetAMCMastList();
            }
            catch
            {
                throw;
            }
            finally
            {
                distributorBL = null;
            }
        }
        public DataTable GetAMCList()
        {
            try
            {
                distributorBL = new DistributorBL();
                return distributorBL.GetAMCList();
            }
            catch
            {
                throw;
            }
            finally
            {
                distributorBL = null;
            }
        }
        /// <summary>
        /// DBName is forwarded as given; null or empty is neither checked nor replaced here.
        /// </summary>
        public DataTable GetAMCMastListForGST(string DBName)
        {
            try
            {
                distributorBL = new DistributorBL();
                return distributorBL.GetAMCMastListForGST(DBName);
            }
            catch
            {
                throw;
            }
            finally
            {
                distributorBL = null;
            }
        }
        /// <summary>
        /// mDate is a string, not a DateTime, so its format is whatever the caller supplies;
        /// nothing is parsed in this layer.
        /// </summary>
        public DataTable GetServTax(string mDate)
        {
            try
            {
                distributorBL = new DistributorBL();
                return distributorBL.GetServTax(mDate);
            }
            catch
            {
                throw;
            }
            finally
            {
                distributorBL = null;
            }
        }
        public DataTable GetDistributorInvoices(string DBName)
        {
            try
            {
                distributorBL = new DistributorBL();
                return distributorBL.GetDistributorInvoices(DBName);
            }
            catch
            {
                throw;
            }
            finally
            {
                distributorBL = null;
            }
        }
        public DataTable GetDistributorInvoByInvoLogID(string invoLogID, string DBName)
        {
            try
            {
                distributorBL = new DistributorBL();
                return distributorBL.GetDistributorInvoByInvoLogID(invoLogID, DBName);
            }
            catch
            {
                throw;
            }
            finally
            {
                distributorBL = null;
            }
        }
        /// <summary>
        /// Returns nothing, so finishing without an exception is the only sign the rows in dtInfo
        /// were handed off successfully.
        /// </summary>
        public void SaveIFAServiceTaxInvoiceLog(DataTable dtInfo)
        {
            try
            {
                distributorBL = new DistributorBL();
                distributorBL.SaveIFAServiceTaxInvoiceLog(dtInfo);
            }
            catch
            {
                throw;
            }
            finally
            {
                distributorBL = null;
            }
        }
        
         /// <summary>
         /// Unlike SaveIFAServiceTaxInvoiceLog, this save returns a DataSet from the business
         /// layer, which is passed back unchanged.
         /// </summary>
         public DataSet  SaveMFServiceTaxInvoiceLog(DataTable dtInfo, string DBName)
        {
            try
            {
                distributorBL = new DistributorBL();
                return distributorBL.SaveMFServiceTaxInvoiceLog(dtInfo, DBName);
            }
            catch
            {
                throw;
            }
            finally
            {
                distributorBL = null;
            }
         }

        /// <summary>
        /// STInvoLogID is an int here, while GetDistributorInvoByInvoLogID takes its log id as a
        /// string.
        /// </summary>
        public void DeleteDistributorInvoices(int STInvoLogID, string DBName)
        {
            try
            {
                distributorBL = new DistributorBL();
                distributorBL.DeleteDistributorInvoices(STInvoLogID, DBName);
            }
            catch
            {
                throw;
            }
            finally
            {
                distributorBL = null;
            }
        }

         
    }


}
