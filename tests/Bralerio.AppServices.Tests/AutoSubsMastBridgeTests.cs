/*
 * Tests AutoSubsMastBridge against the PostgreSQL database that DbTest empties before each test.
 * The constructor seeds one advisor whose single distributor code has a CAMS and a KARVY login.
 * Each test files requests through SetAutoAUMRequest and checks which lists they enter and leave
 * as the status calls run. Expected counts follow from the seed: for example, two logins give two
 * rows in the login lists and in the RTA summary.
 */
using System;
using System.Data;
using Bralerio.AppServices.MediatorBridge.VMGold.MF;
using Xunit;

namespace Bralerio.AppServices.Tests
{
    /// <summary>
    /// DbTest's constructor runs before this one's body, so the seed lands in tables freshly
    /// truncated with identities restarted.
    /// </summary>
    public class AutoSubsMastBridgeTests : DbTest
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own bridge.
        /// </summary>
        AutoSubsMastBridge bridge = new AutoSubsMastBridge();
        /// <summary>
        /// IDs of the seeded advisor, its distributor code and the CAMS registrar.
        /// </summary>
        int ifaid, distid, cams;
        /// <summary>
        /// The advisor ID as text, since most bridge calls take string IDs.
        /// </summary>
        string id;

        /// <summary>
        /// An advisor whose distributor code has a CAMS and a KARVY login.
        /// </summary>
        public AutoSubsMastBridgeTests()
        {
            // allowwmaccess true is what GetAllowWMAccess should report for this advisor; rows
            // made by Advisor() leave it unset.
            ifaid = Insert("ifamast", "ifaname", "Anil", "emailid", "anil@example.com", "rmname", "Ravi", "allowwmaccess", true);
            id = ifaid.ToString();
            distid = Insert("ifadist", "ifaid", ifaid, "distcode", "ARN-1");
            cams = Insert("regimast", "reginame", "CAMS");
            Insert("ifadistlogin", "distid", distid, "regiid", cams, "loginid", "anil-cams");
            // The KARVY registrar is inserted inline because its ID is not needed later.
            Insert("ifadistlogin", "distid", distid, "regiid", Insert("regimast", "reginame", "KARVY"), "loginid", "anil-karvy");
        }

        /// <summary>
        /// Passes DistID so exactly one log row is made.
        /// </summary>
        string Request(string flag)
        {
            bridge.SetAutoAUMRequest(id, flag, distid.ToString());
            // max(autoaumid) is that row, because identities restart for each test, rise with each
            // insert, and tests run one at a time.
            return Scalar("SELECT max(autoaumid) FROM autoaumlog").ToString();
        }

        [Fact]
        public void AutoSubscribedAdvisorsAndTheirLogins()
        {
            // A second advisor with no WM access, logins or requests, used as the negative case.
            int other = Advisor("Bina");
            // Only Anil gets a request, marked received here, so Single finds just his row in the
            // subscribed list.
            bridge.UpdateAUMReceFlag(Request("AUM"), "Received");

            Assert.Equal(ifaid, Single(bridge.GetAutoSubsIFAListDeta().Tables[0])["ifaid"]);
            Assert.Equal(2, bridge.GetAutoSubsRegiLoginDeta(id).Tables[0].Rows.Count);
            Assert.Equal(2, bridge.GetIFADistLoginData(id).Tables[0].Rows.Count);
            Assert.Equal(2, bridge.GetIFADistLoginDataAUM(id, distid.ToString()).Tables[0].Rows.Count);
            // An empty mobile number still finds the advisor by email.
            Assert.Equal(ifaid, Single(bridge.GetIFALogiDetail("anil@example.com", "").Tables[0])["ifaid"]);
            Assert.NotEqual(DBNull.Value, Single(bridge.GetLastAUMDate(id).Tables[0])["lastaumdate"]);
            Assert.True(bridge.GetAllowWMAccess(id));
            Assert.False(bridge.GetAllowWMAccess(other.ToString()));
        }

        [Fact]
        public void RequestWithoutDistIDCoversEveryDistributorCode()
        {
            // A second code for the advisor, so the keyless request must cover both codes.
            Insert("ifadist", "ifaid", ifaid, "distcode", "ARN-2");

            bridge.SetAutoAUMRequest(id, "AUM");
            Assert.Equal(2, bridge.GetAutoAUMDataList().Tables[0].Rows.Count);
            bridge.SetAutoAUMRequest(id, "AUM", distid.ToString());
            // The keyed request adds a second row for distid to the one the keyless request
            // already made, hence 2.
            Assert.Equal(2, Count("autoaumlog", "distid = @distid", "@distid", distid));
        }

        [Fact]
        public void AUMRequestGoesThroughItsLife()
        {
            string logID = Request("AUM");
            // The new AUM request is the only pending AUM row; the TRAN request goes to its own
            // list.
            Assert.Equal(logID, Single(bridge.GetAutoAUMDataList().Tables[0])["autoaumid"].ToString());
            Request("TRAN");
            Assert.Single(bridge.GetAUMTranDataList().Tables[0].Rows);

            // Once marked sent, the request leaves the pending list and waits in the receive list
            // until UpdateAUMReceFlag.
            bridge.UpdateAUMProcessStatus(logID, "Sent");
            Assert.Empty(bridge.GetAutoAUMDataList().Tables[0].Rows);
            Assert.Single(bridge.GetAUMPendingAUMFileReceFlag().Tables[0].Rows);
            bridge.UpdateAUMReceFlag(logID, "Received");
            Assert.Empty(bridge.GetAUMPendingAUMFileReceFlag().Tables[0].Rows);

            // The error message is null; the check below matches the message Uploaded, so the file
            // name other.dbf gives false.
            bridge.SaveLog(logID, "Uploaded", "aum.dbf", null);
            Assert.True(bridge.CheckInUMUploadFileLog(logID, "Uploaded"));
            Assert.False(bridge.CheckInUMUploadFileLog(logID, "other.dbf"));
            bridge.UpdateProcessStatus(logID);
            bridge.UpdateAUMAfterMismatchCount(logID, 3);
            // Checked by counting rows directly: one upload log is processed and one request has a
            // mismatch count of 3.
            Assert.Equal(1, Count("uploadfilelog", "processed = @processed", "@processed", true));
            Assert.Equal(1, Count("autoaumlog", "aftermismatchcount = @n", "@n", 3));
        }

        [Fact]
        public void RTASummaryCountsTheDaysRequestsByRegistrar()
        {
            Request("AUM");

            // One request gives two rows, one per registrar login of the seeded code.
            Assert.Equal(2, bridge.GetRTASummaryDeta(DateTime.Now).Tables[0].Rows.Count);
            // The new request is listed under CAMS with flag P.
            Assert.Single(bridge.GetRTASummaryDetailDeta(DateTime.Now, "CAMS", "P").Tables[0].Rows);
        }

        [Fact]
        public void RelationshipManagersAndTheirAdvisors()
        {
            // rmname Ravi matches the advisor's seeded rmname, which links this RM to Anil.
            Insert("rmmast", "rmname", "Ravi", "emailid", "ravi@example.com", "smemailid", "sm@example.com");

            Assert.Equal("Ravi", Single(bridge.GetRMCmbDeta().Tables[0])["rmname"]);
            Assert.Equal("sm@example.com", Single(bridge.GetSMRMMailID().Tables[0])["smemailid"]);
            Assert.Equal(ifaid, Single(bridge.GetRMWiseIFADetails("Ravi").Tables[0])["ifaid"]);
        }

        [Fact]
        public void MismatchedFoliosAreListedCountedFilteredAndFrozen()
        {
            string logID = Request("AUM");
            // RTA holds F1 10, F2 5 and F4 1 units; WM holds F1 10, F2 4 and F3 2. F1 matches, F2
            // differs in units, F3 exists only in WM and F4 only in RTA, so there are three
            // mismatches.
            Insert("rtafolio", "ifaid", ifaid, "distid", distid, "regiid", cams, "folinumb", "F1", "fundid", 1, "units", 10m);
            Insert("rtafolio", "ifaid", ifaid, "distid", distid, "regiid", cams, "folinumb", "F2", "fundid", 1, "units", 5m);
            Insert("rtafolio", "ifaid", ifaid, "distid", distid, "regiid", cams, "folinumb", "F4", "fundid", 1, "units", 1m);
            Insert("ifafolio", "ifaid", ifaid, "distid", distid, "regiid", cams, "folinumb", "F1", "fundid", 1, "units", 10m);
            Insert("ifafolio", "ifaid", ifaid, "distid", distid, "regiid", cams, "folinumb", "F2", "fundid", 1, "units", 4m);
            Insert("ifafolio", "ifaid", ifaid, "distid", distid, "regiid", cams, "folinumb", "F3", "fundid", 1, "units", 2m);

            bridge.SaveMissMatchFoliList(int.Parse(logID), id, cams, distid);
            Assert.Equal(3, bridge.GetAUMMismatchedFolio(logID, id).Tables[0].Rows.Count);
            Assert.Equal(3, bridge.GetMismatchedFolio(id, distid, "").Tables[0].Rows.Count);
            // Of the three, only F3 is in WM alone.
            Assert.Equal("F3", Single(bridge.GetMismatchedWMFolioOnly(id, distid, "").Tables[0])["folinumb"]);
            // The filter keeps F2 and F3, giving two mismatches, a count of 2 returned as a bigint
            // (2L), and one WM-only folio.
            string filter = " AND folinumb IN ('F2', 'F3')";
            Assert.Equal(2, bridge.GetMismatchedFolio(id, distid, filter).Tables[0].Rows.Count);
            Assert.Equal(2L, Single(bridge.GetLiveRTAMismatchCount(id, distid, filter).Tables[0])["mismatchcount"]);
            Assert.Single(bridge.GetMismatchedWMFolioOnly(id, distid, filter).Tables[0].Rows);

            // Freezing F2 and F3 leaves F4 as the only mismatch and drops the filtered count to 0.
            bridge.FreezeAUM(id, distid.ToString(), filter);
            Assert.Equal("F4", Single(bridge.GetMismatchedFolio(id, distid, "").Tables[0])["folinumb"]);
            Assert.Equal(0L, Single(bridge.GetLiveRTAMismatchCount(id, distid, filter).Tables[0])["mismatchcount"]);
        }

        [Fact]
        public void ReconLogsAreSavedAndTheRequestReset()
        {
            string logID = Request("AUM");
            // Marking it done first shows that the reset below returns it to the pending list with
            // its remark.
            bridge.UpdateAUMProcessStatus(logID, "Done");

            // SaveAutoReconLog takes no log ID, yet both calls add rows to autoaumreconlog for
            // this advisor.
            bridge.SaveAutoReconLog(id, "F1", "1", "2", "B01", "R1");
            bridge.SaveAutoAUMReconLog(logID, id, "F2", "1", "2", "B01", "R2");
            Assert.Equal(2, Count("autoaumreconlog", "ifaid = @ifaid", "@ifaid", ifaid));
            bridge.ResetAutoAUMReconLogStatus(id, logID, "Again");
            Assert.Equal("Again", Single(bridge.GetAutoAUMDataList().Tables[0])["remarks"]);
        }

        [Fact]
        public void SIPRequestsAndFolios()
        {
            string logID = Request("SIP");
            // Only F1 is active (status A); F2, with status C, stays out of the A list.
            Insert("ifasip", "ifaid", ifaid, "distid", distid, "folinumb", "F1", "status", "A");
            Insert("ifasip", "ifaid", ifaid, "distid", distid, "folinumb", "F2", "status", "C");

            Assert.Single(bridge.GetSIPDataList().Tables[0].Rows);
            Assert.Equal("F1", Single(bridge.GetSIPFolioList(id, distid.ToString(), "A").Tables[0])["folinumb"]);
            bridge.SaveAutoSIPLog(logID, id, "F1", "1", "2", "B01", "R1");
            // Done closes the request and records 2 missing SIPs.
            bridge.UpdateSIPProcessStatus(logID, "Done", 2);
            Assert.Empty(bridge.GetSIPDataList().Tables[0].Rows);
            // The row saved by SaveAutoSIPLog is filed under the SIP request's autoaumid.
            Assert.Equal(1, Count("autoaumreconlog", "autoaumid = @id", "@id", int.Parse(logID)));
            Assert.Equal(1, Count("autoaumlog", "missingsipcount = @n", "@n", 2));
        }

        [Fact]
        public void MailListGivesReceivedAUMAfterTheIDGiven()
        {
            // Two received requests: the list after first holds only second, and mailing first
            // leaves only second in the mail list.
            string first = Request("AUM");
            string second = Request("AUM");
            bridge.UpdateAUMReceFlag(first, "Received");
            bridge.UpdateAUMReceFlag(second, "Received");

            Assert.Equal(2, bridge.GetAutoAUMMailList().Tables[0].Rows.Count);
            Assert.Equal(second, Single(bridge.GetAUMMailListAfter(first).Tables[0])["autoaumid"].ToString());
            bridge.UpdateMailProcessStatus(first, "Mailed");
            Assert.Equal(second, Single(bridge.GetAutoAUMMailList().Tables[0])["autoaumid"].ToString());
        }

        [Fact]
        public void UpdatedRTARequestLeavesItsPendingList()
        {
            string logID = Request("AUM");
            // A new request is pending for both CAMS and KARVY, matching the two logins.
            Assert.Single(bridge.GetCAMSRequestData().Tables[0].Rows);
            Assert.Single(bridge.GetKARVYRequestData().Tables[0].Rows);

            bridge.UpdateCAMSRequestData(id, logID, "C-1", "ok");
            Assert.Empty(bridge.GetCAMSRequestData().Tables[0].Rows);
            bridge.UpdateKARVYRequestData(id, logID, "K-1", "ok");
            Assert.Empty(bridge.GetKARVYRequestData().Tables[0].Rows);
            // After the CAMS update the request is listed under flag R.
            Assert.Single(bridge.GetRTASummaryDetailDeta(DateTime.Now, "CAMS", "R").Tables[0].Rows);
            Assert.True(bridge.LogError(id, logID, "timeout"));
            // Appending 0 makes an ID with no request (1 becomes 10 while only one request
            // exists), so LogError returns false.
            Assert.False(bridge.LogError(id, logID + "0", "timeout"));
        }

        [Fact]
        public void ImmediateWBR2ARequestCountsItsReferencedFolios()
        {
            // A WBR2A request with two recon rows; only F1 gets a reference, so the count comes to
            // 1.
            string logID = Request("WBR2A");
            bridge.SaveAutoAUMReconLog(logID, id, "F1", "1", "2", "B01", "R1");
            bridge.SaveAutoAUMReconLog(logID, id, "F2", "1", "2", "B01", "R2");

            Assert.Single(bridge.GetWMBR2AforImmediateRequest().Tables[0].Rows);
            Assert.Equal(2, bridge.GetTranFoliListforWBR2A(logID, id).Tables[0].Rows.Count);
            bridge.UpdateWBR2ARef(logID, id, "F1", "W-1");
            bridge.UpdateWBR2ACount(logID, id);
            // Null remarks are accepted.
            bridge.UpdateWMBR2AforImmediateRequest(id, logID, "W-1", null);
            Assert.Empty(bridge.GetWMBR2AforImmediateRequest().Tables[0].Rows);
            Assert.Equal(1, Count("autoaumlog", "wbr2acount = @n", "@n", 1));
        }

        [Fact]
        public void SIPInceptionRequests()
        {
            string logID = Request("SIPINCE");
            // An active SIP links the AMC to the advisor's distributor code for the inception
            // list.
            int amcid = Insert("amcmast", "amcname", "Alpha AMC");
            Insert("ifasip", "ifaid", ifaid, "distid", distid, "amcid", amcid, "status", "A");

            Assert.Single(bridge.GetSIPInceptionDataList().Tables[0].Rows);
            Assert.Equal("Alpha AMC", Single(bridge.GetSIPAMCListForInceptionRequest(id, distid.ToString(), "A").Tables[0])["amcname"]);
            // The AMC is passed by its ID as text.
            bridge.SaveAutoSIPInceptionLog(id, amcid.ToString(), "I-1");
            bridge.UpdateAutoSIPInceptionList(id, logID, null);
            Assert.Empty(bridge.GetSIPInceptionDataList().Tables[0].Rows);
            Assert.Equal(1, Count("autosipincelog", "amcid = @amcid", "@amcid", amcid));
        }

        [Fact]
        public void ImportStatusOfAReference()
        {
            // The import log row is looked up by reference, advisor and registrar together.
            Insert("ifaimportlog", "ifaid", ifaid, "regiid", cams, "refenumb", "R1", "status", "Imported");

            Assert.Equal("Imported", Single(bridge.GetWMImportStatus("R1", ifaid, cams).Tables[0])["status"]);
        }
    }
}
