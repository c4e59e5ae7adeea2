/*
 * Passes every implemented bridge call on to a new IFAMastBL business object and returns its
 * result unchanged. Each of these methods follows the same steps: declare a local, create
 * IFAMastBL, call its member of the same name with the same arguments in the same order, rethrow
 * any exception as it is, and clear the local in a finally block. No fields exist, so no state
 * carries from one call to the next, calls may come in any order, and one instance can serve any
 * number of requests.
 */
using System;
using System.Collections.Generic;
using Bralerio.AppServices.IBridge.VMGold.MF;
using System.Data;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// Implements both the IFA master bridge contract and the generic master-detail contract, so a
    /// caller holding either interface reaches the same forwarding methods.
    /// </summary>
    public class IFAMastBridge : Bralerio.AppServices.IBridge.VMGold.MF.IIFAMastBridge, Bralerio.AppServices.IBridge.VMGold.IDEMasterDetailBridge
    {
        #region ImaterDetailBridge Members

        public bool DeleteMasterDetail(object primaryKey)
        {
            throw new NotImplementedException();
        }

        public DataSet GetDetailData()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The key arrives as a plain object and is not cast or checked here, so the type it must
        /// have is set entirely by IFAMastBL.GetDetailData.
        /// </summary>
        public DataSet GetDetailData(object primaryKey)
        {
            // Declared before the try block so that the finally block can still reach it. Each
            // call creates its own instance, so no business object is shared between requests.
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                // The DataSet reference is taken for the return before finally runs, so clearing
                // iFAMastBL afterwards does not affect what the caller receives.
                return iFAMastBL.GetDetailData(primaryKey);
            }
            catch
            {
                // A bare throw rethrows the same exception object with its original stack trace,
                // so callers can see where in the business layer the failure started.
                throw;
            }
            finally
            {
                // Runs whether the call returned or threw. It only drops the local reference,
                // because IFAMastBL is never disposed in this class.
                iFAMastBL = null;
            }
        }

        public DataTable GetMasterKeyData(string sortColumn)
        {
            throw new NotImplementedException();
        }

        public DataRow GetMasterRow()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the master row for the given key exactly as IFAMastBL produces it. A null row or
        /// an exception is not handled here and goes straight back to the caller.
        /// </summary>
        public DataRow GetMasterRow(object primaryKey)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.GetMasterRow(primaryKey);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }

        }

        /// <summary>
        /// Hands the master row and its detail set to a single business-layer call and returns that
        /// call's string without inspecting it.
        /// </summary>
        public string MasterDetailSave(DataRow masterRow, DataSet detailData)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                // Neither argument is checked, so a null master row or an empty detail set reaches
                // IFAMastBL as it is.
                return iFAMastBL.MasterDetailSave(masterRow, detailData);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// The name and ID are forwarded unchanged, and the string reply is returned as IFAMastBL
        /// gives it.
        /// </summary>
        public string GetSubDomainNameAvail(string domainName, int ID)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.GetSubDomainNameAvail(domainName, ID);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }
        /// <summary>
        /// Forwards the value, the IFA id and the type string in that order. The type string is not
        /// validated here, so the values it may take are decided by IFAMastBL.
        /// </summary>
        public string GetUniqEmailIDMobi(string val, int IFAID, string type)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.GetUniqEmailIDMobi(val, IFAID, type);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// Both OTPs are plain strings passed as mobile then email. Arguments swapped at a call
        /// site still compile and reach IFAMastBL swapped, because nothing here tells them apart.
        /// </summary>
        public string SaveOtpDetails(string mobiOTP, string emailOtp)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.SaveOtpDetails(mobiOTP, emailOtp);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// Takes a numeric id and type plus the OTP text, and returns the business layer's string
        /// reply without interpreting it.
        /// </summary>
        public string GetOtpDetails(int id, int type, string otp)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.GetOtpDetails(id, type, otp);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// typeID is a string here while most other ids in this class are int. It is forwarded
        /// without conversion.
        /// </summary>
        public DataTable GetPlanMaster(string typeID)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.GetPlanMaster(typeID);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// Forwards the int id and returns the DataTable unchanged.
        /// </summary>
        public DataTable GetModuDetails(int id)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.GetModuDetails(id);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// Uses the same (int id, string type, int optionType) shape as the first three parameters
        /// of AccountDetaGet, and each value is forwarded in order.
        /// </summary>
        public DataSet GetAddonDetails(int id, string type, int optionType)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.GetAddonDetails(id, type, optionType);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// The arguments keep their order: a call with (5, 1) becomes
        /// IFAMastBL.GetSubsAmountMast(5, 1), so swapping ifaid and status changes which records
        /// are asked for.
        /// </summary>
        public DataTable GetSubsAmountMast(int ifaid, int status)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.GetSubsAmountMast(ifaid, status);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// The table is a reference type, so any row changes IFAMastBL makes during the save are
        /// visible to the caller afterwards.
        /// </summary>
        public string SaveSubsAmountMast(DataTable dt)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.SaveSubsAmountMast(dt);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// Looks up promotion data by the mobile string exactly as given. No trimming or format
        /// check happens in this layer.
        /// </summary>
        public DataTable GetPromoDetails(string mobile)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.GetPromoDetails(mobile);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }
        /// <summary>
        /// Forwards the whole table and returns IFAMastBL's string result unchanged.
        /// </summary>
        public string UpdatePromeDetail(DataTable dt)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.UpdatePromeDetail(dt);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }
        /// <summary>
        /// Takes no input, so every call forwards the same request and the result depends only on
        /// the business layer.
        /// </summary>
        public DataTable getDateDetails()
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.getDateDetails();
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }
        /// <summary>
        /// The type string goes through unchanged, and the full DataSet comes back as IFAMastBL
        /// builds it.
        /// </summary>
        public DataSet GetPricingDetails(string type)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.GetPricingDetails(type);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// Five positional arguments are forwarded in the same order. Because four of them are int,
        /// mixing up id, optionType, IfaID and ProcType at a call site will not cause a compile
        /// error.
        /// </summary>
        public DataSet AccountDetaGet(int id, string type, int optionType, int IfaID, int ProcType)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.AccountDetaGet(id, type, optionType, IfaID, ProcType);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// Returns the list created by IFAMastBL as the same object, with no copy, and does not
        /// check it for null or emptiness.
        /// </summary>
        public List<int> SaveSubsDeta(DataSet detailData)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.SaveSubsDeta(detailData);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }
        
        /// <summary>
        /// The int result comes straight from IFAMastBL and is not checked here.
        /// </summary>
        public int SaveInvoDeta(DataSet detailData)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.SaveInvoDeta(detailData);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }
         /// <summary>
        /// To Update GST Print Details
        /// </summary>
        /// <param name="InvoMastID"></param>
        public void GSTPrint(int InvoMastID)
        {
            // Because this forward returns nothing, the only sign of failure the caller gets is
            // the exception rethrown below.
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                iFAMastBL.GSTPrint(InvoMastID);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// Forwards the order data set and returns the business layer's int result as it is.
        /// </summary>
        public int OrderDetailSave(DataSet detailData)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.OrderDetailSave(detailData);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// Turns an invoice master id into the string returned by IFAMastBL, with no formatting
        /// added here.
        /// </summary>
        public string GetInvoNo(int InvoMastID)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.GetInvoNo(InvoMastID);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// Forwards the plan id and type string in that order and returns the DataTable unchanged.
        /// </summary>
        public DataTable GetPlanRateID(int planid, string type)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.GetPlanRateID(planid, type);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        public bool SaveMasterDetail(DataRow masterRow, DataSet detailData)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The mobile number string is forwarded unchecked, and any validation result comes only
        /// from the returned DataSet.
        /// </summary>
        public DataSet GetValidateCustDeta(string MobiNo)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.GetValidateCustDeta(MobiNo);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// Five int arguments are forwarded in a fixed order (ifaid, invoid, SubsDetaID,
        /// SubsModuDetaid, SubsStatustype). The compiler cannot catch a swap between them.
        /// </summary>
        public int UpdateCustSubsStatus(int ifaid, int invoid, int SubsDetaID, int SubsModuDetaid, int SubsStatustype)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.UpdateCustSubsStatus(ifaid, invoid, SubsDetaID, SubsModuDetaid, SubsStatustype);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// Forwards both ids in order and returns IFAMastBL's int result without interpreting it.
        /// </summary>
        public int UpdaCustID(int ifaid, int CustID)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.UpdaCustID(ifaid, CustID);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// Forwards ifaid and returns the DataTable unchanged.
        /// </summary>
        public DataTable getSubsStatus(int ifaid)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.getSubsStatus(ifaid);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// Returns a double produced by IFAMastBL and applies no rounding or scaling in this layer.
        /// </summary>
        public double getServiceTax()
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.getServiceTax();
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// StartDate is a string and is not parsed here, so its expected format is decided by
        /// IFAMastBL.
        /// </summary>
        public DataSet FetchInvoDeta(string StartDate)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.FetchInvoDeta(StartDate);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// Fetches order data by TrackID as given. GetSOTSOrderToInvoice below has the same
        /// signature but calls a different business member.
        /// </summary>
        public DataSet GetOrderToInvoice(string TrackID)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.GetOrderToInvoice(TrackID);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }
        /// <summary>
        /// Returns IFAMastBL's int for the TrackID. This layer gives no meaning to any particular
        /// value.
        /// </summary>
        public int CheckTrackIDinInvoice(string TrackID)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.CheckTrackIDinInvoice(TrackID);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// Both dates are passed as strings in their original text, with no parsing or range check
        /// between FromDate and ToDate here.
        /// </summary>
        public DataSet GetCustDeta(string MobiNo, string FromDate, string ToDate)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.GetCustDeta(MobiNo, FromDate, ToDate);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }
        /// <summary>
        /// Forwards the invoice number string unchanged and returns the resulting DataSet.
        /// </summary>
        public DataSet GenerateInvoByInvoNumb(string InvoNum)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.GenerateInvoByInvoNumb(InvoNum);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// To Update the IFA Invo Number in WM Invo mast
        /// </summary>
        /// <param name="InvoMastID"></param>
        /// <param name="MSInvoID"></param>
        /// <returns>Updated Invo deta</returns>
        public DataSet UpdateIFAInvoMastByMSInvoID(int InvoMastID, int MSInvoID)
        {
            // Both ids are forwarded in the order InvoMastID then MSInvoID. Swapping them would
            // still compile, since both are int.
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.UpdateIFAInvoMastByMSInvoID(InvoMastID,MSInvoID);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// Returns IFAMastBL's bool unchanged. Any exception is rethrown rather than being turned
        /// into false.
        /// </summary>
        public bool WMExceHandle(int IFAID)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.WMExceHandle(IFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// DiscAmt is an int, so only whole amounts can be passed through this bridge.
        /// </summary>
        public DataSet UpgradeSubsGet(int ifaid, int NewPlanID, string Plantype, int DiscAmt)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.UpgradeSubsGet(ifaid, NewPlanID, Plantype, DiscAmt);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// A single string key is forwarded as it is. FetchSotsEmailByMobiOrCustID takes an int for
        /// a parameter with a similar name.
        /// </summary>
        public DataSet CustSubsDtlsGet(string MobiOrCutId)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.CustSubsDtlsGet(MobiOrCutId);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }
        /// <summary>
        /// Forwards the invoice master id and returns the DataSet unchanged.
        /// </summary>
        public DataSet EmailMastGet(int InvoMastID)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.EmailMastGet(InvoMastID);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }
        /// <summary>
        /// Forwards the wallet transaction id and returns the DataSet unchanged.
        /// </summary>
        public DataSet CustWalletServiceGet(int WallTranID)
        {
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.CustWalletServiceGet(WallTranID);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// To Get Addon Module Details
        /// </summary>
        /// <param name="IFAID"></param>
        /// <returns>Addon Module Details</returns>
        public DataSet AddonModuleGet(int IFAID)
        {
            // Calls IFAMastBL.AddonModuleGet. The next method has the same signature and summary
            // but calls AddonModuleServiceGet.
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.AddonModuleGet(IFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }

        /// <summary>
        /// To Get Addon Module Details
        /// </summary>
        /// <param name="IFAID"></param>
        /// <returns>Addon Module Details</returns>
        public DataSet AddonModuleServiceGet(int IFAID)
        {
            // Calls AddonModuleServiceGet, not AddonModuleGet, even though the two bridge methods
            // share the same summary text.
            IFAMastBL iFAMastBL = null;
            try
            {
                iFAMastBL = new IFAMastBL();
                return iFAMastBL.AddonModuleServiceGet(IFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                iFAMastBL = null;
            }
        }
        /// <summary>
        /// To Get IFA Commission and Brokerage Details
        /// </summary>
        /// <returns></returns>
public DataSet GetIFABreaDeta()
{
 // Takes no arguments and returns the DataSet built by IFAMastBL.GetIFABreaDeta as it is.
 IFAMastBL iFAMastBL = null;
    try
    {
        iFAMastBL = new IFAMastBL();
        return iFAMastBL.GetIFABreaDeta();
    }
    catch
    {
        throw;
    }
    finally
    {
        iFAMastBL = null;
    }
}

/// <summary>
/// Seven positional arguments are forwarded in declaration order. Five of them are int, so a
/// misordered call still compiles and reaches IFAMastBL unchanged.
/// </summary>
public DataSet GetRenewSubsDeta(int IFAID, int PlanID, int DiscAmt, string Type, int OLDPlanID, int LICAmount, int IsFrom)
{
 IFAMastBL iFAMastBL = null;
    try
    {
        iFAMastBL = new IFAMastBL();
        return iFAMastBL.GetRenewSubsDeta(IFAID,PlanID,DiscAmt,Type,OLDPlanID,LICAmount,IsFrom);
    }
    catch
    {
        throw;
    }
    finally
    {
        iFAMastBL = null;
    }
}

/// <summary>
/// Takes no input and returns whatever DataSet IFAMastBL.GetSOTSEMAILDeta produces.
/// </summary>
public DataSet GetSOTSEMAILDeta()
{
 IFAMastBL iFAMastBL = null;
    try
    {
        iFAMastBL = new IFAMastBL();
        return iFAMastBL.GetSOTSEMAILDeta();
    }
    catch
    {
        throw;
    }
    finally
    {
        iFAMastBL = null;
    }
}

/// <summary>
/// Has the same string TrackID shape as GetOrderToInvoice but calls
/// IFAMastBL.GetSOTSOrderToInvoice.
/// </summary>
public DataSet GetSOTSOrderToInvoice(string TrackID)
{
 IFAMastBL iFAMastBL = null;
    try
    {
        iFAMastBL = new IFAMastBL();
        return iFAMastBL.GetSOTSOrderToInvoice(TrackID);
    }
    catch
    {
        throw;
    }
    finally
    {
        iFAMastBL = null;
    }
}
/// <summary>
/// Forwards the IFA id, invoice master id and credit type in that order, and returns the int result
/// unchanged.
/// </summary>
public int SaveIFASotsCredledger(int IFAID, int InvoMastID, int CreditType)
{
 IFAMastBL iFAMastBL = null;
    try
    {
        iFAMastBL = new IFAMastBL();
        return iFAMastBL.SaveIFASotsCredledger(IFAID,InvoMastID,CreditType);
    }
    catch
    {
        throw;
    }
    finally
    {
        iFAMastBL = null;
    }
}
/// <summary>
/// LastUpdatedOn is an int here, while GetIFAMastData takes a long and FetchProfDeta a string for
/// similar values. Each is forwarded without conversion.
/// </summary>
public DataSet FetchSotsEmailData(int LastUpdatedOn)
{
 IFAMastBL iFAMastBL = null;
    try
    {
        iFAMastBL = new IFAMastBL();
        return iFAMastBL.FetchSotsEmailData(LastUpdatedOn);
    }
    catch
    {
        throw;
    }
    finally
    {
        iFAMastBL = null;
    }
}
/// <summary>
/// The key is an int here, unlike the string used by CustSubsDtlsGet.
/// </summary>
public DataSet FetchSotsEmailByMobiOrCustID(int MobiOrCutId)
{
            IFAMastBL iFAMastBL = null;
    try
    {
        iFAMastBL = new IFAMastBL();
        return iFAMastBL.FetchSotsEmailByMobiOrCustID(MobiOrCutId);
    }
    catch
    {
        throw;
    }
    finally
    {
        iFAMastBL = null;
    }
}

/// <summary>
/// A void forward: the row is handed over by reference and nothing comes back except a possible
/// rethrown exception.
/// </summary>
public void CustDetailUpdate(DataRow masterRow)
{
 IFAMastBL iFAMastBL = null;
    try
    {
        iFAMastBL = new IFAMastBL();
        iFAMastBL.CustDetailUpdate(masterRow);
    }
    catch
    {
        throw;
    }
    finally
    {
        iFAMastBL = null;
    }
}

/// <summary>
/// All three values, including IFAID, are strings, and the password is passed through with no
/// change in this layer.
/// </summary>
public void UpadUserMast(string EmaiID, string Password, string IFAID)
{
 IFAMastBL iFAMastBL = null;
    try
    {
        iFAMastBL = new IFAMastBL();
        iFAMastBL.UpadUserMast(EmaiID,Password,IFAID);
    }
    catch
    {
        throw;
    }
    finally
    {
        iFAMastBL = null;
    }
}


/// <summary>
/// The long timestamp is forwarded without conversion.
/// </summary>
public DataSet GetIFAMastData(long lastUpdatedDT)
{
 IFAMastBL iFAMastBL = null;
    try
    {
        iFAMastBL = new IFAMastBL();
        return iFAMastBL.GetIFAMastData(lastUpdatedDT);
    }
    catch
    {
        throw;
    }
    finally
    {
        iFAMastBL = null;
    }
}


/// <summary>
/// Five string arguments are forwarded in order. IncoiceNo is used as spelled and passed on
/// unchanged.
/// </summary>
public DataSet ComplimentaryInvoice(string CustID, string Month, string IncoiceNo, string FreeType, string ProcessType)
{
 IFAMastBL iFAMastBL = null;
    try
    {
        iFAMastBL = new IFAMastBL();
        return iFAMastBL.ComplimentaryInvoice(CustID, Month, IncoiceNo, FreeType, ProcessType);
    }
    catch
    {
        throw;
    }
    finally
    {
        iFAMastBL = null;
    }
}

public bool CheckDuplicate(int inveID, string refeNumb)
{
    throw new NotImplementedException();
}
/// <summary>
/// The second argument is named TinyInt and forwarded as an int, and InvoMastID is a string here
/// rather than an int.
/// </summary>
public DataSet DeleInvoDeta(int IFAID, int TinyInt, string InvoMastID)
{
 IFAMastBL iFAMastBL = null;
    try
    {
        iFAMastBL = new IFAMastBL();
        return iFAMastBL.DeleInvoDeta(IFAID, TinyInt, InvoMastID);
    }
    catch
    {
        throw;
    }
    finally
    {
        iFAMastBL = null;
    }
}

/// <summary>
/// Both the date and the ID are strings and are forwarded as given.
/// </summary>
public DataSet FetchProfDeta(string LastUpdaDate, string ID)
{
 IFAMastBL iFAMastBL = null;
    try
    {
        iFAMastBL = new IFAMastBL();
        return iFAMastBL.FetchProfDeta(LastUpdaDate, ID);
    }
    catch
    {
        throw;
    }
    finally
    {
        iFAMastBL = null;
    }
}

/// <summary>
/// Forwards the invoice date string and the int invoice number in that order.
/// </summary>
public DataSet FetchPrintInvoDeta(string InvoDate, int InvoNo)
{
 IFAMastBL iFAMastBL = null;
    try
    {
        iFAMastBL = new IFAMastBL();
        return iFAMastBL.FetchPrintInvoDeta(InvoDate,InvoNo);
    }
    catch
    {
        throw;
    }
    finally
    {
        iFAMastBL = null;
    }
}
/// <summary>
/// The XML text is passed as a single string and is not parsed or validated in this layer.
/// </summary>
public DataSet UpdaPrintInvoDeta(string xmlInvodeta)
{
 IFAMastBL iFAMastBL = null;
    try
    {
        iFAMastBL = new IFAMastBL();
        return iFAMastBL.UpdaPrintInvoDeta(xmlInvodeta);
    }
    catch
    {
        throw;
    }
    finally
    {
        iFAMastBL = null;
    }
}

/// <summary>
/// Forwards four string arguments in order, including the registration date as text, and returns
/// the DataSet unchanged.
/// </summary>
public DataSet ApprGstDeta(string CustID, string GSTNumb, string GSTRegiDate, string Status)
{
 IFAMastBL iFAMastBL = null;
    try
    {
        iFAMastBL = new IFAMastBL();
        return iFAMastBL.ApprGstDeta(CustID, GSTNumb, GSTRegiDate, Status);
    }
    catch
    {
        throw;
    }
    finally
    {
        iFAMastBL = null;
    }
}


/// <summary>
/// Forwards the sale code, mobile and name strings in that order and returns the DataSet unchanged.
/// </summary>
public DataSet valsalecode(string Salecode, string Mob, string Name)
{
 IFAMastBL iFAMastBL = null;
    try
    {
        iFAMastBL = new IFAMastBL();
        return iFAMastBL.valsalecode(Salecode, Mob, Name);
    }
    catch
    {
        throw;
    }
    finally
    {
        iFAMastBL = null;
    }
}
/// <summary>
/// Eleven positional arguments are forwarded in the same order. Value1 to Value5 are untyped
/// strings, and IFAID is a string here although most other methods take it as int.
/// </summary>
public DataSet WMDirectInvoProc(int CustID, int PlanID, int Discount, int Type, string Value1, string Value2, string Value3, string Value4, string Value5, string IFAID, string TrackID)
{
 IFAMastBL iFAMastBL = null;
    try
    {
        iFAMastBL = new IFAMastBL();
        return iFAMastBL.WMDirectInvoProc(CustID, PlanID, Discount, Type, Value1, Value2, Value3, Value4, Value5, IFAID, TrackID);
    }
    catch
    {
        throw;
    }
    finally
    {
        iFAMastBL = null;
    }
}
/// <summary>
/// Forwards the customer id and the int invoice number, and returns the DataSet as IFAMastBL builds
/// it.
/// </summary>
public DataSet CancelInvoice(int CustID, int InvoNo)
{
 IFAMastBL iFAMastBL = null;
    try
    {
        iFAMastBL = new IFAMastBL();
        return iFAMastBL.CancelInvoice(CustID, InvoNo);
    }
    catch
    {
        throw;
    }
    finally
    {
        iFAMastBL = null;
    }
}


/// <summary>
/// Looks up print data by the invoice number string as given.
/// </summary>
public DataSet GetGstPrintDeta(string InvoNumb)
{
   IFAMastBL iFAMastBL = null;
    try
    {
        iFAMastBL = new IFAMastBL();
        return iFAMastBL.GetGstPrintDeta(InvoNumb);
    }
    catch
    {
        throw;
    }
    finally
    {
        iFAMastBL = null;
    }
}

/// <summary>
/// To Update GST Details in WM 
/// </summary>
/// <param name="CustID"></param>
/// <param name="CustName"></param>
/// <param name="GSTDate"></param>
/// <param name="GSTID"></param>
/// <param name="InvoNumb"></param>
/// <returns></returns>
public DataSet UpdateWMGSTDetails(string CustID, string CustName, string GSTDate, string GSTID, string InvoNumb)
{
    // Forwards five strings in order, with GSTDate kept as text, and returns the DataSet
    // unchanged.
    IFAMastBL iFAMastBL = null;
    try
    {
        iFAMastBL = new IFAMastBL();
        return iFAMastBL.UpdateWMGSTDetails(CustID, CustName, GSTDate, GSTID, InvoNumb);
    }
    catch
    {
        throw;
    }
    finally
    {
        iFAMastBL = null;
    }
}

/// <summary>
/// ProcType is followed by ten UDF strings passed in fixed positions, so each value's meaning
/// depends only on where it sits in the call.
/// </summary>
public DataSet UpdateWMVALDDeta(string ProcType, string UDF1, string UDF2, string UDF3, string UDF4, string UDF5, string UDF6, string UDF7, string UDF8, string UDF9, string UDF10)
{
    IFAMastBL iFAMastBL = null;
    try
    {
        iFAMastBL = new IFAMastBL();
        return iFAMastBL.UpdateWMVALDDeta(ProcType, UDF1, UDF2, UDF3, UDF4, UDF5, UDF6, UDF7, UDF8, UDF9, UDF10);
    }
    catch
    {
        throw;
    }
    finally
    {
        iFAMastBL = null;
    }
}

        #endregion
    }
}
