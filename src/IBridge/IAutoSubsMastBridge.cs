/*
 * Declares the bridge calls for automated RTA requests. They cover advisors and their registrar
 * logins, and request logs keyed by autoaumid whose kind is set by a flag (the tests use AUM,
 * TRAN, SIP, WBR2A and SIPINCE). They also cover folio mismatch lists between RTA and WM data, and
 * the status updates that move a request along its lists. IDs are strings in some calls and ints
 * in others, so callers convert to match each signature. Most getters return a DataSet whose first
 * table holds the rows.
 */
using System;
using System.Data;

namespace Bralerio.AppServices.IBridge.VMGold.MF
{
    /// <summary>
    /// Auto-subscription, AUM and SIP reconciliation served by AutoSubsMastBridge.
    /// </summary>
    public interface IAutoSubsMastBridge
    {
        DataSet GetAutoSubsIFAListDeta();
        DataSet GetAutoSubsRegiLoginDeta(string IFAID);
        DataSet GetRTASummaryDeta(DateTime DateOfRequest);
        /// <summary>
        /// Flag selects a state: in the tests a new request appears under P, and one updated
        /// through UpdateCAMSRequestData appears under R.
        /// </summary>
        DataSet GetRTASummaryDetailDeta(DateTime RequDate, string RTA, string Flag);
        DataSet GetRMCmbDeta();
        DataSet GetAutoAUMDataList();
        DataSet GetAUMTranDataList();
        DataSet GetAUMPendingAUMFileReceFlag();
        DataSet GetSIPDataList();
        DataSet GetSMRMMailID();
        DataSet GetRMWiseIFADetails(string RMName);
        DataSet GetAUMMismatchedFolio(string AutoAUMID, string IFAID);
        /// <summary>
        /// filtCondition is SQL text starting with AND, or an empty string for no filter, as the
        /// tests pass it; DistID is an int here but a string in FreezeAUM.
        /// </summary>
        DataSet GetMismatchedFolio(string IFAID, int DistID, string filtCondition);
        DataSet GetLiveRTAMismatchCount(string IFAID, int DistID, string filtCondition);
        DataSet GetMismatchedWMFolioOnly(string IFAID, int DistID, string filtCondition);
        DataSet GetIFADistLoginData(string IFAID);
        DataSet GetIFADistLoginDataAUM(string IFAID, string DistID);
        DataSet GetIFALogiDetail(string EmailID, string MobiNumb);
        DataSet GetSIPFolioList(string IFAID, string DistID, string Flag);
        DataSet GetLastAUMDate(string IFAID);
        bool GetAllowWMAccess(string IFAID);
        DataSet GetAutoAUMMailList();
        DataSet GetAUMMailListAfter(String AutoID);
        void UpdateProcessStatus(string LogID);
        /// <summary>
        /// Without DistID the tests get one log row for each distributor code of the advisor.
        /// </summary>
        void SetAutoAUMRequest(string IFAID, string Flag);
        /// <summary>
        /// With DistID only that code gets a log row.
        /// </summary>
        void SetAutoAUMRequest(string IFAID, string Flag, string DistID);
        void UpdateAUMProcessStatus(string LogID, string Msg);
        void UpdateAUMReceFlag(string LogID, string Msg);
        /// <summary>
        /// AutoAUMID is an int here, though most other calls take log IDs as strings.
        /// </summary>
        void SaveMissMatchFoliList(int AutoAUMID, string IFAID, int registrarID, int distributorID);
        void UpdateWBR2ACount(string LogID, string IFAID);
        void UpdateAUMAfterMismatchCount(string LogID, int Count);
        void UpdateSIPProcessStatus(string LogID, string Msg, int MissingSIPCount);
        void UpdateMailProcessStatus(string LogID, string Msg);
        /// <summary>
        /// In the tests this is true when Msg equals the message SaveLog stored for LogID, and
        /// false for any other text, such as a file name.
        /// </summary>
        bool CheckInUMUploadFileLog(string LogID, string Msg);
        void SaveLog(string LogID, string Msg, string FileName, string ErrorMsg);
        void SaveAutoReconLog(string IFAID, string FoliNumb, string FoliID, string FundID, string FundRegiCode, string RefeNumb);
        void SaveAutoSIPLog(string AutoRefID, string IFAID, string FoliNumb, string FoliID, string FundID, string FundRegiCode, string RefeNumb);
        void SaveAutoAUMReconLog(string AutoAUMID, string IFAID, string FoliNumb, string FoliID, string FundID, string FundRegiCode, string RefeNumb);
        void UpdateWBR2ARef(string AutoAUMID, string IFAID, string FoliNumb, string RefeNumb);
        void FreezeAUM(string IFAID, string DistID, string filtCondition);
        void ResetAutoAUMReconLogStatus(string IFAID, string AutoAUMID, string Remarks);
        DataSet GetCAMSRequestData();
        void UpdateCAMSRequestData(string IFAID, string LogID, string referenceNo, string remarks);
        DataSet GetKARVYRequestData();
        void UpdateKARVYRequestData(string IFAID, string LogID, string referenceNo, string remarks);
        /// <summary>
        /// In the tests this returns false when LogID names no existing request.
        /// </summary>
        bool LogError(string IFAID, string AutoAUMID, string remarks);
        DataSet GetWMBR2AforImmediateRequest();
        void UpdateWMBR2AforImmediateRequest(string IFAID, string WBR2ALogID, string RefeNumb, string Remarks);
        DataSet GetTranFoliListforWBR2A(string WBR2AlogID, string IFAID);
        DataSet GetSIPInceptionDataList();
        void UpdateAutoSIPInceptionList(string IFAID, string AutoSIPInceID, string Remarks);
        DataSet GetSIPAMCListForInceptionRequest(string IFAID, string DistID, string Flag);
        void SaveAutoSIPInceptionLog(string IFAID, string AMC, string RefeNumb);
        DataSet GetWMImportStatus(string ReferenceNo, int IFAID, int RegiID);
    }
}
