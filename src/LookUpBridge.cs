/*
 * Passes lookup requests to LookUpBL and returns its DataTable results unchanged, with one
 * business-layer call per method. Each method stores a new LookUpBL in the shared field, calls the
 * member of the same name, rethrows any exception as it is, and sets the field back to null in
 * finally, so the field holds nothing between calls.
 */
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.AppServices.IBridge.VMGold.MF;
using System.Data;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// Implements WMILookUpBridge and declares no constructor, so a new instance can be used
    /// straight away.
    /// </summary>
    public class LookUpBridge : WMILookUpBridge
    {
        /// <summary>
        /// An instance field shared by every method, unlike the locals in IFAMastBridge. It is only
        /// non-null while a call is running.
        /// </summary>
        LookUpBL lookUpBL = null;

        #region ILookUpBridge Members
        public DataTable GetCompanyList(bool isLife)
        {
            try
            {
                // Replaced on each call, so an instance from an earlier call is never reused.
                lookUpBL = new LookUpBL();
                return lookUpBL.GetCompanyList(isLife);
            }
            catch
            {
                throw;
            }
            finally
            {
                // Clearing the field here means the next method called on this instance always
                // starts from a new LookUpBL.
                lookUpBL = null;
            }
        }
        public DataTable GetSalutation()
        {
            try
            {
                lookUpBL = new LookUpBL();
                return lookUpBL.GetSalutation();
            }
            catch
            {
                throw;
            }
            finally
            {
                lookUpBL = null;
            }
        }

        public DataTable GetState()
        {
            try
            {
                lookUpBL = new LookUpBL();
                return lookUpBL.GetState();
            }
            catch
            {
                throw;
            }
            finally
            {
                lookUpBL = null;
            }
        }

        public DataTable GetSecuQuestions()
        {
            try
            {
                lookUpBL = new LookUpBL();
                return lookUpBL.GetSecuQuestions();
            }
            catch
            {
                throw;
            }
            finally
            {
                lookUpBL = null;
            }
        }
        public DataTable GetServTaxRate()
        {
            try
            {
                lookUpBL = new LookUpBL();
                return lookUpBL.GetServTaxRate();
            }
            catch
            {
                throw;
            }
            finally
            {
                lookUpBL = null;
            }
        }
        public DataTable GetEmiBankMast()
        {
            try
            {
                lookUpBL = new LookUpBL();
                return lookUpBL.GetEmiBankMast();
            }
            catch
            {
                throw;
            }
            finally
            {
                lookUpBL = null;
            }
        }
        public DataTable GetMailText(int id)
        {
            try
            {
                lookUpBL = new LookUpBL();
                return lookUpBL.GetMailText(id);
            }
            catch
            {
                throw;
            }
            finally
            {
                lookUpBL = null;
            }
        }

        /// <summary>
        /// The database name is forwarded as a plain string without any check.
        /// </summary>
        public DataTable GetLastLogiDeta(string DbName)
        {
            try
            {
                lookUpBL = new LookUpBL();
                return lookUpBL.GetLastLogiDeta(DbName);
            }
            catch
            {
                throw;
            }
            finally
            {
                lookUpBL = null;
            }
        }

        /// <summary>
        /// The application id, user id and password are passed through in that order, with no
        /// hashing or trimming in this layer.
        /// </summary>
        public DataTable GETWCFAuthMast(int AppID, string AppUSERID, string AppPASSWORD)
        {
            try
            {
                lookUpBL = new LookUpBL();
                return lookUpBL.GETWCFAuthMast(AppID,AppUSERID, AppPASSWORD);
            }
            catch
            {
                throw;
            }
            finally
            {
                lookUpBL = null;
            }
        }

        /// <summary>
        /// Forwards the int ifaid and returns the DataTable unchanged.
        /// </summary>
        public DataTable GetIFASupportDetails(int ifaid)
        {
            try
            {
                lookUpBL = new LookUpBL();
                return lookUpBL.GetIFASupportDetails(ifaid);
            }
            catch
            {
                throw;
            }
            finally
            {
                lookUpBL = null;
            }
        }

 #endregion
    }
}
