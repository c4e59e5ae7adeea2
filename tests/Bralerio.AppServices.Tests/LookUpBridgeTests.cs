/*
 * Checks LookUpBridge: the company, salutation, state, security question, service tax, EMI bank,
 * mail text and support detail lists, the latest sign-in, and service client authentication. Each
 * list is seeded with one matching row, so every call is asserted with Single.
 */
using System;
using System.Data;
using Bralerio.AppServices.MediatorBridge.VMGold.MF;
using Xunit;

namespace Bralerio.AppServices.Tests
{
    public class LookUpBridgeTests : DbTest
    {
        LookUpBridge bridge = new LookUpBridge();

        [Fact]
        public void LookupListsReturnTheirRows()
        {
            Insert("companymast", "compname", "LifeCo", "islife", true);
            Insert("companymast", "compname", "GeneralCo", "islife", false);
            Insert("salutation", "salutation", "Mr");
            Insert("statemast", "statename", "Kerala");
            Insert("secuquestion", "question", "First school?");
            Insert("servtaxmast", "servtaxrate", 18m, "effedate", new DateTime(2017, 7, 1));
            Insert("emibankmast", "bankname", "SBI");
            int mailID = Insert("mailtext", "subject", "Welcome", "body", "Hello");
            int ifaid = Advisor("Anil");
            Insert("ifasupport", "ifaid", ifaid, "supportname", "Desk");

            // The flag filters companies: true returns only the life company, false only the other
            // one.
            DataTable life = bridge.GetCompanyList(true);
            Assert.Equal("LifeCo", Single(life)["compname"]);
            Assert.Equal("GeneralCo", Single(bridge.GetCompanyList(false))["compname"]);
            Assert.Equal("Mr", Single(bridge.GetSalutation())["salutation"]);
            Assert.Equal("Kerala", Single(bridge.GetState())["statename"]);
            Assert.Equal("First school?", Single(bridge.GetSecuQuestions())["question"]);
            Assert.Equal(18m, Single(bridge.GetServTaxRate())["servtaxrate"]);
            Assert.Equal("SBI", Single(bridge.GetEmiBankMast())["bankname"]);
            Assert.Equal("Welcome", Single(bridge.GetMailText(mailID))["subject"]);
            Assert.Equal("Desk", Single(bridge.GetIFASupportDetails(ifaid))["supportname"]);
        }

        [Fact]
        public void LastLoginIsTheLatestSignIn()
        {
            int ifaid = Advisor("Anil");
            Insert("usermast", "ifaid", ifaid, "loginid", "early", "password", "p", "lastlogin", new DateTime(2020, 1, 1));
            Insert("usermast", "ifaid", ifaid, "loginid", "anil", "password", "secret");
            // Signing in as anil is expected to make that row the latest login, ahead of the 2020
            // row.
            new IchecklicenseBridge().GetIFAID("anil", "secret");

            Assert.Equal("anil", Single(bridge.GetLastLogiDeta(DBName))["loginid"]);
        }

        [Fact]
        public void ServiceClientAuthenticatesOnlyWithItsCredentials()
        {
            // The service client is matched on appid, user id and password together.
            Insert("wcfauthmast", "appid", 7, "appuserid", "svc", "apppassword", "pw", "appname", "Portal");

            Assert.Equal("Portal", Single(bridge.GETWCFAuthMast(7, "svc", "pw"))["appname"]);
            // A wrong password returns an empty table rather than throwing.
            Assert.Empty(bridge.GETWCFAuthMast(7, "svc", "wrong").Rows);
        }
    }
}
