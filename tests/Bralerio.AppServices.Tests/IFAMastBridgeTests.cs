/*
 * Covers IFAMastBridge, the advisor master and subscription billing side: advisor records,
 * uniqueness checks, one-time codes, plans and pricing, subscriptions, orders, invoices, GST, SOTS
 * mail and credit, wallet, add-ons and brokerage. xUnit builds a new instance for each test, so
 * the constructor seeds a fresh advisor with customer id 500, two WM plans with 12-month rates and
 * an 18% service tax for every test. The Invoice helper saves a Gold invoice of 1000, or 1180 with
 * tax, for that advisor under a given invoice number and track id and returns its id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Bralerio.AppServices.MediatorBridge.VMGold.MF;
using Xunit;

namespace Bralerio.AppServices.Tests
{
    public class IFAMastBridgeTests : DbTest
    {
        IFAMastBridge bridge = new IFAMastBridge();
        /// <summary>
        /// Ids of the seeded advisor and the two plans, set in the constructor and used by every
        /// test.
        /// </summary>
        int ifaid, gold, platinum;

        /// <summary>
        /// Customer 500, and plans Gold (1000 for 12 months) and Platinum (1500) under 18% service tax.
        /// </summary>
        public IFAMastBridgeTests()
        {
            ifaid = Insert("ifamast", "ifaname", "Anil", "emailid", "anil@example.com", "mobinumb", "9000000001", "subdomain", "anil", "custid", 500);
            gold = Insert("planmast", "planname", "Gold", "plantype", "WM");
            platinum = Insert("planmast", "planname", "Platinum", "plantype", "WM");
            Insert("planrate", "planid", gold, "ratetype", "12", "rate", 1000m);
            Insert("planrate", "planid", platinum, "ratetype", "12", "rate", 1500m);
            Insert("servtaxmast", "servtaxrate", 18m, "effedate", new DateTime(2017, 7, 1));
        }

        int Invoice(string invonumb, string trackid)
        {
            return bridge.SaveInvoDeta(Set(Row("ifaid", ifaid, "invonumb", invonumb, "trackid", trackid, "planid", gold, "amount", 1000m, "totalamt", 1180m)));
        }

        [Fact]
        public void AdvisorMasterIsSavedReadAndUpdated()
        {
            // The detail set's row becomes the new advisor's distributor, and the new advisor id
            // comes back as a string.
            string id = bridge.MasterDetailSave(Row("ifaname", "Bina", "mobinumb", "9000000002"), Set(Row("distcode", "ARN-9")));
            Insert("usermast", "ifaid", int.Parse(id), "loginid", "bina", "password", "old");

            bridge.CustDetailUpdate(Row("ifaid", int.Parse(id), "ifaname", "Bina K"));
            // Updating an advisor id that was never inserted is expected to pass without an
            // exception.
            bridge.CustDetailUpdate(Row("ifaid", 99, "ifaname", "Unknown"));
            // A detail row with a non-numeric distid must make the save throw.
            Assert.ThrowsAny<Exception>(() => bridge.MasterDetailSave(Row("ifaname", "Chitra"), Set(Row("distid", "x"))));
            Assert.Equal("Bina K", bridge.GetMasterRow(id)["ifaname"]);
            Assert.Equal("ARN-9", Single(bridge.GetDetailData(id).Tables[0])["distcode"]);
            // Passing 0 is expected to list both advisors: Anil from the constructor and Bina
            // saved above.
            Assert.Equal(2, bridge.GetIFAMastData(0).Tables[0].Rows.Count);
            Assert.Single(bridge.FetchProfDeta("2000-01-01", id).Tables[0].Rows);
            // After the user record is changed to the email login and the new password, signing in
            // with them must yield Bina's id.
            bridge.UpadUserMast("bina@example.com", "new", id);
            Assert.Equal(id, new IchecklicenseBridge().GetIFAID("bina@example.com", "new"));
        }

        [Fact]
        public void RegistrationChecksTellOtherAdvisorsFromTheSame()
        {
            int other = Advisor("Bina");
            Scalar("INSERT INTO salemast (salecode, salename) VALUES (@salecode, @salename)", "@salecode", "S1", "@salename", "Ravi");

            // "1" means the value is already held by a different advisor; "0" comes back when it
            // belongs to the advisor asking or is not used at all.
            Assert.Equal("1", bridge.GetSubDomainNameAvail("anil", other));
            Assert.Equal("0", bridge.GetSubDomainNameAvail("anil", ifaid));
            Assert.Equal("0", bridge.GetSubDomainNameAvail("free", other));
            Assert.Equal("1", bridge.GetUniqEmailIDMobi("anil@example.com", other, "E"));
            Assert.Equal("0", bridge.GetUniqEmailIDMobi("anil@example.com", ifaid, "E"));
            // "M" checks the mobile number, where "E" checks the email address.
            Assert.Equal("1", bridge.GetUniqEmailIDMobi("9000000001", other, "M"));
            Assert.Equal("0", bridge.GetUniqEmailIDMobi("9000000001", ifaid, "M"));
            Assert.Equal("Ravi", Single(bridge.valsalecode("S1", "9000000002", "Bina").Tables[0])["salename"]);
        }

        [Fact]
        public void OneTimeCodesMatchOnlyTheCodeSent()
        {
            // One saved record holds both codes, and the index 1 or 2 picks which of them is
            // compared.
            int id = int.Parse(bridge.SaveOtpDetails("1111", "2222"));

            Assert.Equal("1", bridge.GetOtpDetails(id, 1, "1111"));
            Assert.Equal("1", bridge.GetOtpDetails(id, 2, "2222"));
            Assert.Equal("0", bridge.GetOtpDetails(id, 1, "2222"));
        }

        [Fact]
        public void PlansAndPricing()
        {
            int moduid = Insert("planmodule", "planid", gold, "moduname", "Reports", "modutype", "A", "optiontype", 1, "rate", 200m);
            Insert("planmodule", "planid", gold, "moduname", "Core", "modutype", "B", "optiontype", 1);

            Assert.Equal(2, bridge.GetPlanMaster("WM").Rows.Count);
            Assert.Equal(2, bridge.GetModuDetails(gold).Rows.Count);
            // Of the two Gold modules, only the one with modutype A and optiontype 1 matches the
            // add-on filter.
            Assert.Equal(moduid, Single(bridge.GetAddonDetails(gold, "A", 1).Tables[0])["moduid"]);
            Assert.Equal(2, bridge.GetPricingDetails("12").Tables[0].Rows.Count);
            Assert.Equal(1500m, Single(bridge.GetPlanRateID(platinum, "12"))["rate"]);
            DataSet account = bridge.AccountDetaGet(gold, "A", 1, ifaid, 1);
            Assert.Equal("Anil", Single(account.Tables[0])["ifaname"]);
            Assert.Single(account.Tables[1].Rows);
            // currdate comes back as a DateOnly equal to today.
            Assert.Equal(DateOnly.FromDateTime(DateTime.Today), Single(bridge.getDateDetails())["currdate"]);
            // getServiceTax returns a double: the 18 from the seeded servtaxmast row.
            Assert.Equal(18d, bridge.getServiceTax());
        }

        [Fact]
        public void SubscriptionAmountsAndPromotions()
        {
            bridge.SaveSubsAmountMast(Row("ifaid", ifaid, "planid", gold, "amount", 900m, "status", 1).Table);
            string promoID = bridge.UpdatePromeDetail(Row("mobinumb", "9000000001", "promocode", "NEW10", "status", "N").Table);
            // The second call carries the promoid returned by the first, so it changes that
            // promotion's status to U instead of adding a row.
            bridge.UpdatePromeDetail(Row("promoid", int.Parse(promoID), "status", "U").Table);

            Assert.Equal(900m, Single(bridge.GetSubsAmountMast(ifaid, 1))["amount"]);
            Assert.Equal("U", Single(bridge.GetPromoDetails("9000000001"))["status"]);
        }

        [Fact]
        public void OrderIsInvoicedOnce()
        {
            bridge.OrderDetailSave(Set(Row("ifaid", ifaid, "trackid", "T1", "planid", gold, "amount", 1180m)));
            Assert.Single(bridge.GetOrderToInvoice("T1").Tables[0].Rows);
            int invoice = Invoice("101", "T1");

            // Once invoice 101 is saved under track T1, the order no longer appears among orders
            // to invoice.
            Assert.Empty(bridge.GetOrderToInvoice("T1").Tables[0].Rows);
            Assert.Equal(1, bridge.CheckTrackIDinInvoice("T1"));
            Assert.Equal("101", bridge.GetInvoNo(invoice));
            Assert.Single(bridge.FetchInvoDeta("2000-01-01").Tables[0].Rows);
            Assert.Equal("Gold", Single(bridge.GenerateInvoByInvoNumb("101").Tables[0])["planname"]);
            // The returned row shows the msinvoid just written for the invoice.
            Assert.Equal(77, Single(bridge.UpdateIFAInvoMastByMSInvoID(invoice, 77).Tables[0])["msinvoid"]);
            Assert.Equal("anil@example.com", Single(bridge.EmailMastGet(invoice).Tables[0])["emailid"]);
        }

        [Fact]
        public void CustomerSubscriptionStatus()
        {
            int moduid = Insert("planmodule", "planid", gold, "moduname", "Reports");
            DataSet subs = Set(Row("ifaid", ifaid, "planid", gold, "status", 0));
            // SaveSubsDeta takes the subscription row in the first table and its module rows in
            // the second.
            subs.Tables.Add(Row("moduid", moduid, "status", 0).Table);
            List<int> ids = bridge.SaveSubsDeta(subs);
            int moduleID = (int)Scalar("SELECT subsmodudetaid FROM subsmodudeta");

            // The expected 2 matches the two rows saved above, one subscription and one module.
            Assert.Equal(2, bridge.UpdateCustSubsStatus(ifaid, Invoice("101", "T1"), ids[0], moduleID, 1));
            Assert.Equal(1, bridge.UpdaCustID(ifaid, 600));
            Assert.Single(bridge.GetValidateCustDeta("9000000001").Tables[1].Rows);
            Assert.Equal("Gold", Single(bridge.getSubsStatus(ifaid))["planname"]);
            Assert.Single(bridge.GetCustDeta("9000000001", "2000-01-01", "2999-01-01").Tables[1].Rows);
            // The lookup uses 600, the customer id set just before, not the seeded 500.
            Assert.Single(bridge.CustSubsDtlsGet("600").Tables[0].Rows);
        }

        [Fact]
        public void UpgradeAndRenewalAreQuotedFromThePlanRates()
        {
            Insert("subsdeta", "ifaid", ifaid, "planid", gold, "status", 1);

            DataRow upgrade = Single(bridge.UpgradeSubsGet(ifaid, platinum, "12", 100).Tables[0]);
            // 400 equals Platinum's 1500 less Gold's 1000 less the 100 passed in, and 472 is 400
            // plus 18% tax.
            Assert.Equal(400m, upgrade["amount"]);
            Assert.Equal(472m, upgrade["totalamt"]);
            DataRow renewal = Single(bridge.GetRenewSubsDeta(ifaid, platinum, 100, "12", gold, 200, 1).Tables[0]);
            Assert.Equal(1600m, renewal["amount"]);
            // 1888 is the 1600 amount plus 18% tax.
            Assert.Equal(1888m, renewal["totalamt"]);
        }

        [Fact]
        public void InvoicesAreCancelledDeletedPrintedAndRaised()
        {
            Invoice("101", "T1");
            int second = Invoice("102", "T2");

            // Cancelling by customer 500 and invoice number 101 frees track T1, as the check below
            // shows.
            bridge.CancelInvoice(500, 101);
            Assert.Equal(0, bridge.CheckTrackIDinInvoice("T1"));
            Assert.Single(bridge.DeleInvoDeta(ifaid, 1, second.ToString()).Tables[0].Rows);
            Assert.Equal(0, bridge.CheckTrackIDinInvoice("T2"));
            DataSet print = bridge.FetchPrintInvoDeta(DateTime.Today.ToString("yyyy-MM-dd"), 102);
            // The fetched print data gets today's printdate and is sent back as DataSet XML.
            print.Tables[0].Rows[0]["printdate"] = DateTime.Today;
            Assert.Equal(DateTime.Today, Single(bridge.UpdaPrintInvoDeta(print.GetXml()).Tables[0])["printdate"]);
            // A complimentary invoice carries a total of 0.
            Assert.Equal(0m, Single(bridge.ComplimentaryInvoice("500", "2024-04", "103", "Trial", "I").Tables[0])["totalamt"]);
            DataRow direct = Single(bridge.WMDirectInvoProc(500, gold, 100, 12, "a", "b", null, null, null, ifaid.ToString(), "T3").Tables[0]);
            Assert.Equal(900m, direct["amount"]);
            // 900 equals Gold's 1000 less the 100 passed in, and 1062 is 900 plus 18% tax.
            Assert.Equal(1062m, direct["totalamt"]);
            // The direct invoice is cancelled by the number GetInvoNo reports for its id.
            Assert.Single(bridge.CancelInvoice(500, int.Parse(bridge.GetInvoNo((int)direct["invomastid"]))).Tables[0].Rows);
        }

        [Fact]
        public void GSTDetailsAreApprovedAndPrinted()
        {
            int invoice = Invoice("101", "T1");

            Assert.Equal("29AAA", Single(bridge.ApprGstDeta("500", "29AAA", "2024-04-01", "A").Tables[0])["gstnumb"]);
            Assert.Equal("Anil & Co", Single(bridge.UpdateWMGSTDetails("500", "Anil & Co", "2024-04-02", "29AAA", "101").Tables[0])["custname"]);
            // Until GSTPrint runs for the invoice, nothing is available for GST printing.
            Assert.Empty(bridge.GetGstPrintDeta("101").Tables[0].Rows);
            bridge.GSTPrint(invoice);
            Assert.Equal("29AAA", Single(bridge.GetGstPrintDeta("101").Tables[0])["custgstnumb"]);
            bridge.UpdateWMVALDDeta("P1", "1", null, null, null, null, null, null, null, null, "10");
            DataTable vald = bridge.UpdateWMVALDDeta("P1", "2", null, null, null, null, null, null, null, null, null).Tables[0];
            Assert.Equal(2, vald.Rows.Count);
            // Both calls share P1: the second lists two rows, and the first of them keeps udf10
            // from the first call.
            Assert.Equal("10", vald.Rows[0]["udf10"]);
        }

        [Fact]
        public void SOTSOrdersMailsAndCredits()
        {
            Insert("sotsmail", "ifaid", ifaid, "custid", 500, "mobinumb", "9000000001", "subject", "Welcome");
            bridge.OrderDetailSave(Set(Row("ifaid", ifaid, "trackid", "S1", "ordertype", "SOTS")));

            Assert.Single(bridge.GetSOTSEMAILDeta().Tables[0].Rows);
            Assert.Single(bridge.FetchSotsEmailData(0).Tables[0].Rows);
            Assert.Single(bridge.FetchSotsEmailByMobiOrCustID(500).Tables[0].Rows);
            Assert.Single(bridge.GetSOTSOrderToInvoice("S1").Tables[0].Rows);
            // An order saved with ordertype SOTS is listed for SOTS invoicing and kept out of the
            // general order list.
            Assert.Empty(bridge.GetOrderToInvoice("S1").Tables[0].Rows);
            int ledgerID = bridge.SaveIFASotsCredledger(ifaid, Invoice("101", "S1"), 1);
            // The credit ledger entry takes the invoice's total of 1180.
            Assert.Equal(1180m, Scalar("SELECT amount FROM sotscredledger WHERE ledgerid = @id", "@id", ledgerID));
        }

        [Fact]
        public void WalletModulesAndBrokerage()
        {
            int walltranid = Insert("walltran", "ifaid", ifaid, "amount", 50m);
            int subsdetaid = Insert("subsdeta", "ifaid", ifaid, "planid", gold, "status", 1);
            Insert("subsmodudeta", "subsdetaid", subsdetaid, "moduid", Insert("planmodule", "planid", gold, "moduname", "Reports"), "status", 1);
            Insert("subsmodudeta", "subsdetaid", subsdetaid, "moduid", Insert("planmodule", "planid", gold, "moduname", "Alerts"), "status", 0);
            Insert("ifabrokerage", "ifaid", ifaid, "brokmonth", "2024-04", "brokerage", 75m);

            Assert.Equal(50m, Single(bridge.CustWalletServiceGet(walltranid).Tables[0])["amount"]);
            // Both add-on modules are listed, but the service list holds only Reports, whose
            // status is 1.
            Assert.Equal(2, bridge.AddonModuleGet(ifaid).Tables[0].Rows.Count);
            Assert.Equal("Reports", Single(bridge.AddonModuleServiceGet(ifaid).Tables[0])["moduname"]);
            Assert.Equal(75m, Single(bridge.GetIFABreaDeta().Tables[0])["brokerage"]);
        }

        [Fact]
        public void ExceptionHandlingFlag()
        {
            int handled = Insert("ifamast", "ifaname", "Bina", "wmexcehandle", true);

            Assert.True(bridge.WMExceHandle(handled));
            // Anil was inserted without wmexcehandle, so the flag reads false.
            Assert.False(bridge.WMExceHandle(ifaid));
        }
    }
}
