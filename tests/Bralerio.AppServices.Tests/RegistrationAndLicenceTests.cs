/*
 * Registers advisors through UserRegisterBridge and checks sign-in and licence lookups through
 * IchecklicenseBridge. The new login resolves to the new advisor and a login id cannot be reused.
 * A wrong password yields an empty id, and an advisor with no licence key gets an empty licence
 * and a check result of 0.
 */
using System;
using Bralerio.AppServices.MediatorBridge.VMGold.MF;
using Xunit;

namespace Bralerio.AppServices.Tests
{
    public class RegistrationAndLicenceTests : DbTest
    {
        IchecklicenseBridge licence = new IchecklicenseBridge();

        /// <summary>
        /// Saves an advisor with its login in the master row and one distributor in the detail set.
        /// </summary>
        static bool Register(string loginID, string password, string subdomain = "anil")
        {
            return new UserRegisterBridge().SaveMasterDetail(
                Row("ifaname", "Anil", "emailid", "anil@example.com", "subdomain", subdomain, "loginid", loginID, "password", password), Set(Row("distcode", "ARN-1")));
        }

        [Fact]
        public void RegisteredUserSignsInToTheNewAdvisor()
        {
            Assert.True(Register("anil", "secret"));
            Assert.ThrowsAny<Exception>(() => Register("anil", "other", "anil2"));
            Assert.True(Register("anil2", "other", "anil2"));

            int ifaid = int.Parse(licence.GetIFAID("anil", "secret"));
            Assert.Equal(1, Count("ifamast", "ifaid = @ifaid AND emailid = @emailid", "@ifaid", ifaid, "@emailid", "anil@example.com"));
            Assert.Equal(1, Count("ifadist", "ifaid = @ifaid AND distcode = @distcode", "@ifaid", ifaid, "@distcode", "ARN-1"));
        }

        [Fact]
        public void WrongPasswordGivesNoIFAID()
        {
            Register("anil", "secret");

            // The password differs only in letter case, so the match is case-sensitive.
            Assert.Equal("", licence.GetIFAID("anil", "Secret"));
        }

        [Fact]
        public void LicenceIsRefusedWithoutAKey()
        {
            int unlicensed = Advisor("Unlicensed");

            Assert.Equal("", licence.GetDecryptLicense("unlicensed"));
            Assert.Equal(0, licence.GetCheckLicense(unlicensed));
        }
    }
}
