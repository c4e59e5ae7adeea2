using System;
using System.Globalization;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Advisor sign-in and the licence check. A licence is decrypted with the vendor's key, which
    /// is not part of this project, so every licence is refused.
    /// </summary>
    public class checklicenseBL
    {
        /// <summary>
        /// The IFAID of the user with this sign-in ID and password, recording the sign-in; an
        /// empty string when none matches.
        /// </summary>
        public string GetIFAID(string ID, string Pass)
        {
            return Convert.ToString(new DBHelper().ExecuteScalar(
                "UPDATE usermast SET lastlogin = now() WHERE loginid = @id AND password = @pass RETURNING ifaid",
                "@id", ID, "@pass", Pass));
        }

        /// <summary>
        /// The licence of the sub-domain, decrypted. The vendor's key that decrypts it is not part
        /// of this project, so there is nothing to decrypt with: an empty string for every domain.
        /// </summary>
        public string GetDecryptLicense(string domainName)
        {
            return "";
        }

        /// <summary>
        /// 1 when the advisor's licence decrypts to a date not yet past, 0 otherwise: always 0, as
        /// GetDecryptLicense has no key to decrypt with.
        /// </summary>
        public int GetCheckLicense(int GetIFAID)
        {
            string domainName = (string)new DBHelper().ExecuteScalar("SELECT subdomain FROM ifamast WHERE ifaid = @ifaid", "@ifaid", GetIFAID);
            DateTime validTill;
            return DateTime.TryParseExact(GetDecryptLicense(domainName), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out validTill)
                && validTill >= DateTime.Today ? 1 : 0;
        }
    }
}
