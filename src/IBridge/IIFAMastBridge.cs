/*
 * Declares the advisor account calls. They cover the master save, sub-domain and email or mobile
 * uniqueness checks, and OTPs. They also cover plans, add-ons and subscription status, orders
 * turned into invoices with GST, and customer and profile feeds. Save calls return a string, an
 * int or a List<int> depending on the call. Dates arrive as strings in some calls and as a long or
 * an int in others, so each caller must match that call's form.
 */
using System.Collections.Generic;
using System.Data;

namespace Bralerio.AppServices.IBridge.VMGold.MF
{
    /// <summary>
    /// Advisor master, subscriptions, orders, invoices and GST served by IFAMastBridge.
    /// </summary>
    public interface IIFAMastBridge
    {
        /// <summary>
        /// IFAMastBL has a method of the same name; UserRegisterBL.SaveMasterDetail uses its string
        /// result as the ifaid of the usermast row it saves in the same TransactionScope.
        /// </summary>
        string MasterDetailSave(DataRow masterRow, DataSet detailData);
        string GetSubDomainNameAvail(string domainName, int ID);
        string GetUniqEmailIDMobi(string val, int IFAID, string type);
        string SaveOtpDetails(string mobiOTP, string emailOtp);
        string GetOtpDetails(int id, int type, string otp);
        DataTable GetPlanMaster(string typeID);
        DataTable GetModuDetails(int id);
        DataSet GetAddonDetails(int id, string type, int optionType);
        DataTable GetSubsAmountMast(int ifaid, int status);
        string SaveSubsAmountMast(DataTable dt);
        DataTable GetPromoDetails(string mobile);
        string UpdatePromeDetail(DataTable dt);
        DataTable getDateDetails();
        DataSet GetPricingDetails(string type);
        DataSet AccountDetaGet(int id, string type, int optionType, int IfaID, int ProcType);
        /// <summary>
        /// The only call returning a List&lt;int&gt;.
        /// </summary>
        List<int> SaveSubsDeta(DataSet detailData);
        int SaveInvoDeta(DataSet detailData);
        void GSTPrint(int InvoMastID);
        int OrderDetailSave(DataSet detailData);
        string GetInvoNo(int InvoMastID);
        DataTable GetPlanRateID(int planid, string type);
        DataSet GetValidateCustDeta(string MobiNo);
        int UpdateCustSubsStatus(int ifaid, int invoid, int SubsDetaID, int SubsModuDetaid, int SubsStatustype);
        int UpdaCustID(int ifaid, int CustID);
        DataTable getSubsStatus(int ifaid);
        /// <summary>
        /// Returns a single double, unlike IDistributorBridge.GetServTax, which returns a table for
        /// a date.
        /// </summary>
        double getServiceTax();
        DataSet FetchInvoDeta(string StartDate);
        DataSet GetOrderToInvoice(string TrackID);
        int CheckTrackIDinInvoice(string TrackID);
        DataSet GetCustDeta(string MobiNo, string FromDate, string ToDate);
        DataSet GenerateInvoByInvoNumb(string InvoNum);
        DataSet UpdateIFAInvoMastByMSInvoID(int InvoMastID, int MSInvoID);
        bool WMExceHandle(int IFAID);
        DataSet UpgradeSubsGet(int ifaid, int NewPlanID, string Plantype, int DiscAmt);
        DataSet CustSubsDtlsGet(string MobiOrCutId);
        DataSet EmailMastGet(int InvoMastID);
        DataSet CustWalletServiceGet(int WallTranID);
        DataSet AddonModuleGet(int IFAID);
        DataSet AddonModuleServiceGet(int IFAID);
        DataSet GetIFABreaDeta();
        DataSet GetRenewSubsDeta(int IFAID, int PlanID, int DiscAmt, string Type, int OLDPlanID, int LICAmount, int IsFrom);
        DataSet GetSOTSEMAILDeta();
        DataSet GetSOTSOrderToInvoice(string TrackID);
        int SaveIFASotsCredledger(int IFAID, int InvoMastID, int CreditType);
        /// <summary>
        /// LastUpdatedOn is an int here, while GetIFAMastData takes a long and FetchProfDeta takes
        /// a string.
        /// </summary>
        DataSet FetchSotsEmailData(int LastUpdatedOn);
        DataSet FetchSotsEmailByMobiOrCustID(int MobiOrCutId);
        void CustDetailUpdate(DataRow masterRow);
        void UpadUserMast(string EmaiID, string Password, string IFAID);
        DataSet GetIFAMastData(long lastUpdatedDT);
        DataSet ComplimentaryInvoice(string CustID, string Month, string IncoiceNo, string FreeType, string ProcessType);
        DataSet DeleInvoDeta(int IFAID, int TinyInt, string InvoMastID);
        DataSet FetchProfDeta(string LastUpdaDate, string ID);
        DataSet FetchPrintInvoDeta(string InvoDate, int InvoNo);
        /// <summary>
        /// The invoice details arrive as one XML string.
        /// </summary>
        DataSet UpdaPrintInvoDeta(string xmlInvodeta);
        DataSet ApprGstDeta(string CustID, string GSTNumb, string GSTRegiDate, string Status);
        DataSet valsalecode(string Salecode, string Mob, string Name);
        /// <summary>
        /// Value1 to Value5 are plain strings whose meaning the signature does not fix.
        /// </summary>
        DataSet WMDirectInvoProc(int CustID, int PlanID, int Discount, int Type, string Value1, string Value2, string Value3, string Value4, string Value5, string IFAID, string TrackID);
        DataSet CancelInvoice(int CustID, int InvoNo);
        DataSet GetGstPrintDeta(string InvoNumb);
        DataSet UpdateWMGSTDetails(string CustID, string CustName, string GSTDate, string GSTID, string InvoNumb);
        /// <summary>
        /// UDF1 to UDF10 are plain strings; ProcType comes first among them.
        /// </summary>
        DataSet UpdateWMVALDDeta(string ProcType, string UDF1, string UDF2, string UDF3, string UDF4, string UDF5, string UDF6, string UDF7, string UDF8, string UDF9, string UDF10);
    }
}
