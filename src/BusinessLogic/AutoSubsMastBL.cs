using System;
using System.Data;
using System.Linq;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Automatic AUM, transaction and SIP requests to the registrars (RTAs) for the advisors that
    /// have registrar logins, and the reconciliation of the folios they bring. LogID, AutoAUMID,
    /// AutoRefID, AutoSIPInceID and WBR2ALogID are the autoaumid of a request; a request's flag
    /// tells its kind (see the constants).
    /// </summary>
    public class AutoSubsMastBL
    {
        const string AUM = "AUM";
        const string TRAN = "TRAN";
        const string SIP = "SIP";
        const string SIPINCE = "SIPINCE";
        const string WBR2A = "WBR2A";
        const string CAMS = "CAMS";
        const string KARVY = "KARVY";

        const string DistLogins =
            "SELECT d.ifaid, d.distid, d.distcode, r.regiid, r.reginame, l.loginid, l.password FROM ifadist d JOIN ifadistlogin l ON l.distid = d.distid JOIN regimast r ON r.regiid = l.regiid";

        /// <summary>
        /// The advisors with a registrar login.
        /// </summary>
        public DataSet GetAutoSubsIFAListDeta()
        {
            return new DBHelper().GetDataSet(
                "SELECT ifaid, ifaname, emailid, mobinumb, rmname FROM ifamast WHERE ifaid IN (SELECT d.ifaid FROM ifadist d JOIN ifadistlogin l ON l.distid = d.distid) ORDER BY ifaid");
        }

        public DataSet GetAutoSubsRegiLoginDeta(string IFAID)
        {
            return new DBHelper().GetDataSet(DistLogins + " WHERE d.ifaid = CAST(@ifaid AS int) ORDER BY d.distid, r.regiid", "@ifaid", IFAID);
        }

        /// <summary>
        /// Requests sent to each registrar on the day, and how many it answered with a reference.
        /// </summary>
        public DataSet GetRTASummaryDeta(DateTime DateOfRequest)
        {
            return new DBHelper().GetDataSet(
                "SELECT r.reginame, count(*) AS requests, count(q.refenumb) AS replied FROM rtarequest q JOIN regimast r ON r.regiid = q.regiid JOIN autoaumlog a ON a.autoaumid = q.autoaumid WHERE CAST(a.requdate AS date) = CAST(@date AS date) GROUP BY r.reginame ORDER BY r.reginame",
                "@date", DateOfRequest);
        }

        /// <summary>
        /// The day's requests sent to the registrar: those still unanswered when Flag is P, the
        /// answered ones otherwise.
        /// </summary>
        public DataSet GetRTASummaryDetailDeta(DateTime RequDate, string RTA, string Flag)
        {
            return new DBHelper().GetDataSet(
                "SELECT a.autoaumid, a.ifaid, a.distid, a.flag, a.requdate, q.refenumb, q.remarks FROM rtarequest q JOIN regimast r ON r.regiid = q.regiid JOIN autoaumlog a ON a.autoaumid = q.autoaumid WHERE CAST(a.requdate AS date) = CAST(@date AS date) AND r.reginame = @rta AND (q.refenumb IS NULL) = (@flag = 'P') ORDER BY a.autoaumid",
                "@date", RequDate, "@rta", RTA, "@flag", Flag);
        }

        public DataSet GetRMCmbDeta()
        {
            return new DBHelper().GetDataSet("SELECT rmid, rmname FROM rmmast ORDER BY rmname");
        }

        public DataSet GetAutoAUMDataList()
        {
            return GetPendingRequests(AUM);
        }

        public DataSet GetAUMTranDataList()
        {
            return GetPendingRequests(TRAN);
        }

        /// <summary>
        /// Processed AUM requests whose file has not been received.
        /// </summary>
        public DataSet GetAUMPendingAUMFileReceFlag()
        {
            return new DBHelper().GetDataSet(
                "SELECT * FROM autoaumlog WHERE flag = @flag AND processdate IS NOT NULL AND receflag IS NULL ORDER BY autoaumid", "@flag", AUM);
        }

        public DataSet GetSIPDataList()
        {
            return GetPendingRequests(SIP);
        }

        public DataSet GetSMRMMailID()
        {
            return new DBHelper().GetDataSet("SELECT rmname, emailid, smemailid FROM rmmast ORDER BY rmname");
        }

        public DataSet GetRMWiseIFADetails(string RMName)
        {
            return new DBHelper().GetDataSet("SELECT ifaid, ifaname, emailid, mobinumb FROM ifamast WHERE rmname = @rmname ORDER BY ifaid", "@rmname", RMName);
        }

        public DataSet GetAUMMismatchedFolio(string AutoAUMID, string IFAID)
        {
            return new DBHelper().GetDataSet(
                "SELECT * FROM mismatchfolio WHERE autoaumid = CAST(@autoaumid AS int) AND ifaid = CAST(@ifaid AS int) ORDER BY mismatchid",
                "@autoaumid", AutoAUMID, "@ifaid", IFAID);
        }

        /// <summary>
        /// The live (not frozen) mismatched folios of the distributor code, narrowed by the
        /// caller's filtCondition (" AND ..."), appended as given.
        /// </summary>
        public DataSet GetMismatchedFolio(string IFAID, int DistID, string filtCondition)
        {
            return GetLiveMismatches("*", IFAID, DistID, filtCondition + " ORDER BY mismatchid");
        }

        public DataSet GetLiveRTAMismatchCount(string IFAID, int DistID, string filtCondition)
        {
            return GetLiveMismatches("count(*) AS mismatchcount", IFAID, DistID, filtCondition);
        }

        /// <summary>
        /// The live mismatched folios that only the back office holds.
        /// </summary>
        public DataSet GetMismatchedWMFolioOnly(string IFAID, int DistID, string filtCondition)
        {
            return GetLiveMismatches("*", IFAID, DistID, " AND rtaunits IS NULL" + filtCondition + " ORDER BY mismatchid");
        }

        public DataSet GetIFADistLoginData(string IFAID)
        {
            return new DBHelper().GetDataSet(
                "SELECT d.distid, d.distcode, d.distname, r.reginame, l.loginid, l.password FROM ifadist d LEFT JOIN ifadistlogin l ON l.distid = d.distid LEFT JOIN regimast r ON r.regiid = l.regiid WHERE d.ifaid = CAST(@ifaid AS int) ORDER BY d.distid, r.regiid",
                "@ifaid", IFAID);
        }

        public DataSet GetIFADistLoginDataAUM(string IFAID, string DistID)
        {
            return new DBHelper().GetDataSet(DistLogins + " WHERE d.ifaid = CAST(@ifaid AS int) AND d.distid = CAST(@distid AS int) ORDER BY r.regiid",
                "@ifaid", IFAID, "@distid", DistID);
        }

        /// <summary>
        /// The advisor with this e-mail or mobile, and the sign-in IDs of its users.
        /// </summary>
        public DataSet GetIFALogiDetail(string EmailID, string MobiNumb)
        {
            return new DBHelper().GetDataSet(
                "SELECT m.ifaid, m.ifaname, m.emailid, m.mobinumb, u.loginid FROM ifamast m LEFT JOIN usermast u ON u.ifaid = m.ifaid WHERE m.emailid = @emailid OR m.mobinumb = @mobinumb ORDER BY m.ifaid",
                "@emailid", EmailID, "@mobinumb", MobiNumb);
        }

        /// <summary>
        /// The SIPs of the distributor code whose status is Flag.
        /// </summary>
        public DataSet GetSIPFolioList(string IFAID, string DistID, string Flag)
        {
            return new DBHelper().GetDataSet(
                "SELECT * FROM ifasip WHERE ifaid = CAST(@ifaid AS int) AND distid = CAST(@distid AS int) AND status = @flag ORDER BY sipid",
                "@ifaid", IFAID, "@distid", DistID, "@flag", Flag);
        }

        /// <summary>
        /// When the advisor's AUM was last requested and received.
        /// </summary>
        public DataSet GetLastAUMDate(string IFAID)
        {
            return new DBHelper().GetDataSet(
                "SELECT max(requdate) AS lastaumdate FROM autoaumlog WHERE ifaid = CAST(@ifaid AS int) AND flag = @flag AND receflag IS NOT NULL",
                "@ifaid", IFAID, "@flag", AUM);
        }

        public bool GetAllowWMAccess(string IFAID)
        {
            return true.Equals(new DBHelper().ExecuteScalar("SELECT allowwmaccess FROM ifamast WHERE ifaid = CAST(@ifaid AS int)", "@ifaid", IFAID));
        }

        /// <summary>
        /// AUM requests whose file was received and whose mail is not yet processed.
        /// </summary>
        public DataSet GetAutoAUMMailList()
        {
            return GetAUMMailListAfter("0");
        }

        public DataSet GetAUMMailListAfter(String AutoID)
        {
            return new DBHelper().GetDataSet(
                "SELECT * FROM autoaumlog WHERE flag = @flag AND receflag IS NOT NULL AND mailstatus IS NULL AND autoaumid > CAST(@autoid AS int) ORDER BY autoaumid",
                "@flag", AUM, "@autoid", AutoID);
        }

        /// <summary>
        /// Marks the files logged for the request as processed.
        /// </summary>
        public void UpdateProcessStatus(string LogID)
        {
            new DBHelper().ExecuteNonQuery("UPDATE uploadfilelog SET processed = true WHERE autoaumid = CAST(@logid AS int)", "@logid", LogID);
        }

        /// <summary>
        /// Requests Flag for each of the advisor's distributor codes.
        /// </summary>
        public void SetAutoAUMRequest(string IFAID, string Flag)
        {
            SetAutoAUMRequest(IFAID, Flag, null);
        }

        /// <summary>
        /// Requests Flag for the distributor code, sent to each registrar it has a login with.
        /// </summary>
        public void SetAutoAUMRequest(string IFAID, string Flag, string DistID)
        {
            new DBHelper().ExecuteNonQuery(
                "WITH requ AS (INSERT INTO autoaumlog (ifaid, distid, flag) SELECT ifaid, distid, @flag FROM ifadist WHERE ifaid = CAST(@ifaid AS int) AND (CAST(@distid AS int) IS NULL OR distid = CAST(@distid AS int)) RETURNING autoaumid, distid) "
                + "INSERT INTO rtarequest (autoaumid, regiid) SELECT q.autoaumid, l.regiid FROM requ q JOIN ifadistlogin l ON l.distid = q.distid",
                "@ifaid", IFAID, "@flag", Flag, "@distid", DistID);
        }

        public void UpdateAUMProcessStatus(string LogID, string Msg)
        {
            UpdateRequest(LogID, null, "processstatus = @msg, processdate = now()", "@msg", Msg);
        }

        public void UpdateAUMReceFlag(string LogID, string Msg)
        {
            UpdateRequest(LogID, null, "receflag = @msg", "@msg", Msg);
        }

        /// <summary>
        /// Saves the folios whose units differ between the registrar's AUM file and the back
        /// office for the advisor's distributor code, including those only one side holds.
        /// </summary>
        public void SaveMissMatchFoliList(int AutoAUMID, string IFAID, int registrarID, int distributorID)
        {
            new DBHelper().ExecuteNonQuery(
                "INSERT INTO mismatchfolio (autoaumid, ifaid, distid, regiid, folinumb, fundid, rtaunits, wmunits) "
                + "SELECT @autoaumid, CAST(@ifaid AS int), @distid, @regiid, coalesce(r.folinumb, w.folinumb), coalesce(r.fundid, w.fundid), r.units, w.units "
                + "FROM (SELECT * FROM rtafolio WHERE ifaid = CAST(@ifaid AS int) AND distid = @distid AND regiid = @regiid) r "
                + "FULL JOIN (SELECT * FROM ifafolio WHERE ifaid = CAST(@ifaid AS int) AND distid = @distid AND regiid = @regiid) w ON w.folinumb = r.folinumb AND w.fundid = r.fundid "
                + "WHERE r.units IS DISTINCT FROM w.units",
                "@autoaumid", AutoAUMID, "@ifaid", IFAID, "@regiid", registrarID, "@distid", distributorID);
        }

        /// <summary>
        /// Sets the request's WBR2A count to its reconciled folios that have a WBR2A reference.
        /// </summary>
        public void UpdateWBR2ACount(string LogID, string IFAID)
        {
            UpdateRequest(LogID, IFAID,
                "wbr2acount = (SELECT count(*) FROM autoaumreconlog r WHERE r.autoaumid = autoaumlog.autoaumid AND r.wbr2arefenumb IS NOT NULL)");
        }

        public void UpdateAUMAfterMismatchCount(string LogID, int Count)
        {
            UpdateRequest(LogID, null, "aftermismatchcount = @count", "@count", Count);
        }

        public void UpdateSIPProcessStatus(string LogID, string Msg, int MissingSIPCount)
        {
            UpdateRequest(LogID, null, "processstatus = @msg, processdate = now(), missingsipcount = @count", "@msg", Msg, "@count", MissingSIPCount);
        }

        public void UpdateMailProcessStatus(string LogID, string Msg)
        {
            UpdateRequest(LogID, null, "mailstatus = @msg", "@msg", Msg);
        }

        /// <summary>
        /// Whether SaveLog has logged the message Msg for the request.
        /// </summary>
        public bool CheckInUMUploadFileLog(string LogID, string Msg)
        {
            return new DBHelper().ExecuteScalar(
                "SELECT 1 FROM uploadfilelog WHERE autoaumid = CAST(@logid AS int) AND msg = @msg", "@logid", LogID, "@msg", Msg) != null;
        }

        public void SaveLog(string LogID, string Msg, string FileName, string ErrorMsg)
        {
            new DBHelper().ExecuteNonQuery(
                "INSERT INTO uploadfilelog (autoaumid, msg, filename, errormsg) VALUES (CAST(NULLIF(@logid, '') AS int), @msg, @filename, @errormsg)",
                "@logid", LogID, "@msg", Msg, "@filename", FileName, "@errormsg", ErrorMsg);
        }

        public void SaveAutoReconLog(string IFAID, string FoliNumb, string FoliID, string FundID, string FundRegiCode, string RefeNumb)
        {
            SaveAutoAUMReconLog(null, IFAID, FoliNumb, FoliID, FundID, FundRegiCode, RefeNumb);
        }

        /// <summary>
        /// A SIP request's folio goes to the same reconciliation log as an AUM request's.
        /// </summary>
        public void SaveAutoSIPLog(string AutoRefID, string IFAID, string FoliNumb, string FoliID, string FundID,
            string FundRegiCode, string RefeNumb)
        {
            SaveAutoAUMReconLog(AutoRefID, IFAID, FoliNumb, FoliID, FundID, FundRegiCode, RefeNumb);
        }

        public void SaveAutoAUMReconLog(string AutoAUMID, string IFAID, string FoliNumb, string FoliID, string FundID, string FundRegiCode, string RefeNumb)
        {
            new DBHelper().ExecuteNonQuery(
                "INSERT INTO autoaumreconlog (autoaumid, ifaid, folinumb, foliid, fundid, fundregicode, refenumb) VALUES (CAST(@autoaumid AS int), CAST(@ifaid AS int), @folinumb, CAST(@foliid AS int), CAST(@fundid AS int), @fundregicode, @refenumb)",
                "@autoaumid", AutoAUMID, "@ifaid", IFAID, "@folinumb", FoliNumb, "@foliid", FoliID, "@fundid", FundID, "@fundregicode", FundRegiCode, "@refenumb", RefeNumb);
        }

        public void UpdateWBR2ARef(string AutoAUMID, string IFAID, string FoliNumb, string RefeNumb)
        {
            new DBHelper().ExecuteNonQuery(
                "UPDATE autoaumreconlog SET wbr2arefenumb = @refenumb WHERE autoaumid = CAST(@autoaumid AS int) AND ifaid = CAST(@ifaid AS int) AND folinumb = @folinumb",
                "@refenumb", RefeNumb, "@autoaumid", AutoAUMID, "@ifaid", IFAID, "@folinumb", FoliNumb);
        }

        /// <summary>
        /// Freezes the live mismatched folios that GetMismatchedFolio gives for the same arguments.
        /// </summary>
        public void FreezeAUM(string IFAID, string DistID, string filtCondition)
        {
            new DBHelper().ExecuteNonQuery(
                "UPDATE mismatchfolio SET frozen = true WHERE ifaid = CAST(@ifaid AS int) AND distid = CAST(@distid AS int) AND NOT frozen" + filtCondition,
                "@ifaid", IFAID, "@distid", DistID);
        }

        /// <summary>
        /// Puts the request back among the pending ones, with the remarks.
        /// </summary>
        public void ResetAutoAUMReconLogStatus(string IFAID, string AutoAUMID, string Remarks)
        {
            UpdateRequest(AutoAUMID, IFAID, "processstatus = NULL, processdate = NULL, remarks = @remarks", "@remarks", Remarks);
        }

        public DataSet GetCAMSRequestData()
        {
            return GetRTARequestData(CAMS);
        }

        public void UpdateCAMSRequestData(string IFAID, string LogID, string referenceNo, string remarks)
        {
            UpdateRTARequestData(CAMS, IFAID, LogID, referenceNo, remarks);
        }

        public DataSet GetKARVYRequestData()
        {
            return GetRTARequestData(KARVY);
        }

        public void UpdateKARVYRequestData(string IFAID, string LogID, string referenceNo, string remarks)
        {
            UpdateRTARequestData(KARVY, IFAID, LogID, referenceNo, remarks);
        }

        /// <summary>
        /// Records the error in the request's remarks; false when the advisor has no such request.
        /// </summary>
        public bool LogError(string IFAID, string AutoAUMID, string remarks)
        {
            return UpdateRequest(AutoAUMID, IFAID, "remarks = @remarks", "@remarks", remarks) > 0;
        }

        public DataSet GetWMBR2AforImmediateRequest()
        {
            return GetPendingRequests(WBR2A);
        }

        public void UpdateWMBR2AforImmediateRequest(string IFAID, string WBR2ALogID, string RefeNumb, string Remarks)
        {
            UpdateRequest(WBR2ALogID, IFAID, "refenumb = @refenumb, processstatus = @remarks, processdate = now()", "@refenumb", RefeNumb, "@remarks", Remarks);
        }

        /// <summary>
        /// The folios reconciled for the request, for which transactions are asked.
        /// </summary>
        public DataSet GetTranFoliListforWBR2A(string WBR2AlogID, string IFAID)
        {
            return new DBHelper().GetDataSet(
                "SELECT * FROM autoaumreconlog WHERE autoaumid = CAST(@logid AS int) AND ifaid = CAST(@ifaid AS int) ORDER BY reconlogid",
                "@logid", WBR2AlogID, "@ifaid", IFAID);
        }

        public DataSet GetSIPInceptionDataList()
        {
            return GetPendingRequests(SIPINCE);
        }

        public void UpdateAutoSIPInceptionList(string IFAID, string AutoSIPInceID, string Remarks)
        {
            UpdateRequest(AutoSIPInceID, IFAID, "processstatus = @remarks, processdate = now()", "@remarks", Remarks);
        }

        /// <summary>
        /// The AMCs of the distributor code's SIPs whose status is Flag.
        /// </summary>
        public DataSet GetSIPAMCListForInceptionRequest(string IFAID, string DistID, string Flag)
        {
            return new DBHelper().GetDataSet(
                "SELECT DISTINCT a.amcid, a.amcname FROM ifasip s JOIN amcmast a ON a.amcid = s.amcid WHERE s.ifaid = CAST(@ifaid AS int) AND s.distid = CAST(@distid AS int) AND s.status = @flag ORDER BY a.amcid",
                "@ifaid", IFAID, "@distid", DistID, "@flag", Flag);
        }

        /// <summary>
        /// AMC is the amcid the inception request went to.
        /// </summary>
        public void SaveAutoSIPInceptionLog(string IFAID, string AMC, string RefeNumb)
        {
            new DBHelper().ExecuteNonQuery(
                "INSERT INTO autosipincelog (ifaid, amcid, refenumb) VALUES (CAST(@ifaid AS int), CAST(@amc AS int), @refenumb)",
                "@ifaid", IFAID, "@amc", AMC, "@refenumb", RefeNumb);
        }

        public DataSet GetWMImportStatus(string ReferenceNo, int IFAID, int RegiID)
        {
            return new DBHelper().GetDataSet(
                "SELECT * FROM ifaimportlog WHERE refenumb = @refenumb AND ifaid = @ifaid AND regiid = @regiid ORDER BY importlogid",
                "@refenumb", ReferenceNo, "@ifaid", IFAID, "@regiid", RegiID);
        }

        /// <summary>
        /// The requests with the flag that are not yet processed (no process date).
        /// </summary>
        DataSet GetPendingRequests(string flag)
        {
            return new DBHelper().GetDataSet(
                "SELECT a.*, d.distcode FROM autoaumlog a LEFT JOIN ifadist d ON d.distid = a.distid WHERE a.flag = @flag AND a.processdate IS NULL ORDER BY a.autoaumid",
                "@flag", flag);
        }

        DataSet GetLiveMismatches(string columns, string IFAID, int DistID, string condition)
        {
            return new DBHelper().GetDataSet(
                "SELECT " + columns + " FROM mismatchfolio WHERE ifaid = CAST(@ifaid AS int) AND distid = @distid AND NOT frozen" + condition,
                "@ifaid", IFAID, "@distid", DistID);
        }

        /// <summary>
        /// Sets the request's columns; IFAID, when given, must be the request's advisor. Returns
        /// the number of requests changed.
        /// </summary>
        int UpdateRequest(string LogID, string IFAID, string set, params object[] parameters)
        {
            return new DBHelper().ExecuteNonQuery(
                "UPDATE autoaumlog SET " + set + " WHERE autoaumid = CAST(@logid AS int) AND (CAST(@ifaid AS int) IS NULL OR ifaid = CAST(@ifaid AS int))",
                new object[] { "@logid", LogID, "@ifaid", IFAID }.Concat(parameters).ToArray());
        }

        /// <summary>
        /// The registrar's requests still without a reference, with the login to send them with.
        /// </summary>
        DataSet GetRTARequestData(string rta)
        {
            return new DBHelper().GetDataSet(
                "SELECT a.autoaumid, a.ifaid, a.distid, a.flag, a.requdate, d.distcode, l.loginid, l.password FROM rtarequest q JOIN regimast r ON r.regiid = q.regiid JOIN autoaumlog a ON a.autoaumid = q.autoaumid "
                + "JOIN ifadist d ON d.distid = a.distid JOIN ifadistlogin l ON l.distid = a.distid AND l.regiid = q.regiid WHERE r.reginame = @rta AND q.refenumb IS NULL ORDER BY a.autoaumid",
                "@rta", rta);
        }

        void UpdateRTARequestData(string rta, string IFAID, string LogID, string referenceNo, string remarks)
        {
            new DBHelper().ExecuteNonQuery(
                "UPDATE rtarequest q SET refenumb = @refenumb, remarks = @remarks FROM regimast r, autoaumlog a WHERE r.regiid = q.regiid AND a.autoaumid = q.autoaumid AND r.reginame = @rta AND q.autoaumid = CAST(@logid AS int) AND a.ifaid = CAST(@ifaid AS int)",
                "@refenumb", referenceNo, "@remarks", remarks, "@rta", rta, "@logid", LogID, "@ifaid", IFAID);
        }
    }
}
