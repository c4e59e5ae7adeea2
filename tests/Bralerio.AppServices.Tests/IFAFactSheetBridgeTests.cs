/*
 * Tests IFAFactSheetBridge reports for one advisor or a comma-separated list of advisor ids: fact
 * sheet and distributor, asset class counts, monthly MIS summaries and details, auto-utility
 * request reports by day or month, support details and the import log. Rows seeded for other
 * advisors, other distributors or other periods are there to show that each report filters them
 * out.
 */
using System;
using System.Data;
using Bralerio.AppServices.MediatorBridge.VMGold.MF;
using Xunit;

namespace Bralerio.AppServices.Tests
{
    public class IFAFactSheetBridgeTests : DbTest
    {
        IFAFactSheetBridge bridge = new IFAFactSheetBridge();

        [Fact]
        public void FactSheetShowsTheAdvisorDistributorAndAssetClasses()
        {
            int ifaid = Advisor("Anil");
            int distid = Insert("ifadist", "ifaid", ifaid, "distcode", "ARN-1");
            Insert("ifafolio", "ifaid", ifaid, "distid", distid, "folinumb", "F1", "assetclass", "Equity", "aum", 100m);
            Insert("ifafolio", "ifaid", ifaid, "distid", distid, "folinumb", "F2", "assetclass", "Equity", "aum", 50m);
            // F3 has no distributor, so it stays out of the distributor's AUM: 100 + 50 gives the
            // 150 asserted below.
            Insert("ifafolio", "ifaid", ifaid, "folinumb", "F3", "assetclass", "Debt", "aum", 10m);

            DataSet sheet = bridge.GetIFAFactSheet(ifaid, distid);
            Assert.Equal("ARN-1", Single(sheet.Tables[0])["distcode"]);
            Assert.Equal(150m, Single(sheet.Tables[1])["aum"]);
            Assert.Equal("ARN-1", Single(bridge.GETDISTRIBUTOR(ifaid, distid).Tables[0])["distcode"]);
            DataTable counts = bridge.GetAssetClassWiseDataCount(ifaid).Tables[0];
            // The datacount column comes back as a long, and Debt with one folio is expected
            // before Equity with two.
            Assert.Equal(1L, counts.Rows[0]["datacount"]);
            Assert.Equal(2L, counts.Rows[1]["datacount"]);
        }

        [Fact]
        public void MISSummaryAndDetailsCoverTheAdvisorsListed()
        {
            int anil = Advisor("Anil");
            int bina = Advisor("Bina");
            int other = Advisor("Other");
            Insert("ifatran", "ifaid", anil, "trantype", 1, "category", "Equity", "trandate", new DateTime(2024, 3, 5), "amount", 100m);
            Insert("ifatran", "ifaid", bina, "trantype", 1, "category", "Equity", "trandate", new DateTime(2024, 4, 5), "amount", 40m);
            Insert("ifatran", "ifaid", other, "trantype", 1, "category", "Equity", "trandate", new DateTime(2024, 3, 5), "amount", 7m);
            // Advisors are passed as a comma-separated id string, and the third advisor is left
            // out of it.
            string ifaids = anil + "," + bina;

            Assert.Equal(2, bridge.GetIFAMISSummary(ifaids).Tables[0].Rows.Count);
            // 202403 selects March 2024 in yyyyMM form: only Anil's 100 matches, since Bina's row
            // is in April and the 7 belongs to an advisor not in the list.
            Assert.Equal(100m, Single(bridge.GetIFAMISDetails(1, "Equity", ifaids, 202403).Tables[0])["amount"]);
        }

        [Fact]
        public void AutoUtilityReportsCoverTheDayOrTheMonth()
        {
            int ifaid = Advisor("Anil");
            int autoaumid = Insert("autoaumlog", "ifaid", ifaid, "flag", "AUM", "requdate", new DateTime(2024, 3, 5, 10, 0, 0), "processdate", new DateTime(2024, 3, 5, 11, 0, 0));
            Insert("autoaumlog", "ifaid", ifaid, "flag", "AUM", "requdate", new DateTime(2024, 3, 20));
            Insert("autoaumreconlog", "autoaumid", autoaumid, "ifaid", ifaid, "folinumb", "F1", "logdate", new DateTime(2024, 3, 5));
            string ifaids = ifaid.ToString();

            // Mode 1 covers only the day 2024-03-05, so one request counts; mode 2 below covers
            // all of March, counting both requests but only the one with a processdate as
            // processed.
            Assert.Equal(1L, Single(bridge.GetIFAAutoUtilitySummary(ifaids, "2024-03-05", 1).Tables[0])["requests"]);
            DataRow month = Single(bridge.GetIFAAutoUtilitySummary(ifaids, "2024-03-05", 2).Tables[0]);
            Assert.Equal(2L, month["requests"]);
            Assert.Equal(1L, month["processed"]);
            Assert.Equal("F1", Single(bridge.GetIFAAutoAUMRecoReport(ifaids, "2024-03-05", 1).Tables[0])["folinumb"]);
            Assert.Equal(autoaumid, Single(bridge.GetIFAAutoUtilityDetails(1, "AUM", ifaids, 202403).Tables[0])["autoaumid"]);
            // With 0 in place of 1 the call still yields exactly one row, which matches the one
            // request that has no processdate.
            Single(bridge.GetIFAAutoUtilityDetails(0, "AUM", ifaids, 202403).Tables[0]);
        }

        [Fact]
        public void SupportDetailsUpdateIsSeenByTheLookup()
        {
            int ifaid = Advisor("Anil");

            bridge.UpdateSupportDetails(Row("ifaid", ifaid, "supportname", "Desk", "supportemail", "desk@example.com"));
            // The second update sends only supportname, yet the lookup below still finds the email
            // from the first update, so columns missing from the row are kept.
            DataSet updated = bridge.UpdateSupportDetails(Row("ifaid", ifaid, "supportname", "Help"));

            Assert.Equal("Help", Single(updated.Tables[0])["supportname"]);
            DataRow seen = Single(new LookUpBridge().GetIFASupportDetails(ifaid));
            Assert.Equal("Help", seen["supportname"]);
            Assert.Equal("desk@example.com", seen["supportemail"]);
        }

        [Fact]
        public void ImportLogListsTheAdvisorsImports()
        {
            int ifaid = Advisor("Anil");
            Insert("ifaimportlog", "ifaid", ifaid, "filename", "cams.dbf", "status", "Imported");
            Insert("ifaimportlog", "ifaid", Advisor("Bina"), "filename", "other.dbf");

            Assert.Equal("cams.dbf", Single(bridge.GetIFAImportLog(ifaid).Tables[0])["filename"]);
        }
    }
}
