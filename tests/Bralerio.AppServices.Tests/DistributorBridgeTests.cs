/*
 * Exercises DistributorBridge against the test database: AMC master lists, the service tax rate in
 * force on a date, and the distributor invoice log from saving through listing to deletion. Each
 * test seeds rows, calls the bridge and asserts on the returned DataTable or DataSet, so every
 * expected value follows from the seeded data.
 */
using System;
using System.Data;
using Bralerio.AppServices.MediatorBridge.VMGold.MF;
using Xunit;

namespace Bralerio.AppServices.Tests
{
    public class DistributorBridgeTests : DbTest
    {
        DistributorBridge bridge = new DistributorBridge();

        [Fact]
        public void AMCListsShowTheAMCs()
        {
            Insert("amcmast", "amcname", "Beta AMC", "gstnumb", "29ABCDE1234F1Z5");
            Insert("amcmast", "amcname", "Alpha AMC");

            Assert.Equal(2, bridge.GetAMCMastList().Rows.Count);
            // GetAMCList is expected to sort by name: Alpha AMC comes first although it was
            // inserted second.
            Assert.Equal("Alpha AMC", bridge.GetAMCList().Rows[0]["amcname"]);
            // Only Beta AMC has a GST number, so the GST list returns that single row.
            Assert.Equal("Beta AMC", Single(bridge.GetAMCMastListForGST(DBName))["amcname"]);
        }

        [Fact]
        public void ServTaxIsTheRateInForceOnTheDate()
        {
            Insert("servtaxmast", "servtaxrate", 15m, "effedate", new DateTime(2016, 6, 1));
            Insert("servtaxmast", "servtaxrate", 18m, "effedate", new DateTime(2017, 7, 1));

            // A date one day before the 2017-07-01 rate takes effect still gets 15, while the
            // effective date itself gets 18, so that date is inclusive.
            Assert.Equal(15m, Single(bridge.GetServTax("2017-06-30"))["servtaxrate"]);
            Assert.Equal(18m, Single(bridge.GetServTax("2017-07-01"))["servtaxrate"]);
        }

        [Fact]
        public void InvoiceLogsAreSavedListedAndDeleted()
        {
            int amcid = Insert("amcmast", "amcname", "Alpha AMC");
            DataRow log = Row("amcid", amcid, "invonumb", "INV-1", "invodate", new DateTime(2024, 4, 1), "amount", 1000m, "servtax", 180m);
            // The second invoice is added by position, so its values follow Row's column order:
            // amcid, invonumb, invodate, amount, servtax.
            log.Table.Rows.Add(amcid, "INV-2", new DateTime(2024, 4, 2), 500m, 90m);

            DataTable saved = bridge.SaveMFServiceTaxInvoiceLog(log.Table, DBName).Tables[0];
            Assert.Equal(2, saved.Rows.Count);
            int first = (int)saved.Rows[0]["stinvologid"];
            Assert.Equal(2, bridge.GetDistributorInvoices(DBName).Rows.Count);
            Assert.Equal("INV-1", Single(bridge.GetDistributorInvoByInvoLogID(first.ToString(), DBName))["invonumb"]);

            // Deleting by the first log id must leave only INV-2 listed and make the lookup by
            // that id come back empty.
            bridge.DeleteDistributorInvoices(first, DBName);
            Assert.Equal("INV-2", Single(bridge.GetDistributorInvoices(DBName))["invonumb"]);
            Assert.Empty(bridge.GetDistributorInvoByInvoLogID(first.ToString(), DBName).Rows);

            int ifaid = Advisor("Anil");
            bridge.SaveIFAServiceTaxInvoiceLog(Row("ifaid", ifaid, "invonumb", "IFA-1", "amount", 200m).Table);
            Assert.Equal(1, Count("ifaservtaxinvolog", "ifaid = @ifaid AND invonumb = @invonumb", "@ifaid", ifaid, "@invonumb", "IFA-1"));
        }
    }
}
