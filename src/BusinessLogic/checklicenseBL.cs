using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Advisor sign-in and the licence check. A licence is stored per sub-domain, AES-encrypted
    /// (base64 of the IV and the cipher text) with the key named by the VMGOLD_LICENSE_KEY
    /// setting; it holds the date the licence runs to. Without that key every licence is refused.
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
        /// The licence of the sub-domain, decrypted; an empty string for an unknown domain, a
        /// domain without a licence, or when no key is set.
        /// </summary>
        public string GetDecryptLicense(string domainName)
        {
            string license = (string)new DBHelper().ExecuteScalar("SELECT license FROM ifamast WHERE subdomain = @domain", "@domain", domainName);
            string key = Environment.GetEnvironmentVariable("VMGOLD_LICENSE_KEY");
            if (string.IsNullOrEmpty(license) || string.IsNullOrEmpty(key))
            {
                return "";
            }
            byte[] data = Convert.FromBase64String(license);
            using (Aes aes = Aes.Create())
            {
                aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(key));
                return Encoding.UTF8.GetString(aes.DecryptCbc(data.AsSpan(16), data.AsSpan(0, 16)));
            }
        }

        /// <summary>
        /// 1 when the advisor's licence decrypts to a date not yet past, 0 otherwise.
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
