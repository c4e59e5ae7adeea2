namespace Bralerio.AppServices.IBridge.VMGold.MF
{
    /// <summary>
    /// Advisor sign-in and licence check served by IchecklicenseBridge.
    /// </summary>
    public interface Ichecklicense
    {
        string GetDecryptLicense(string domainName);
        string GetIFAID(string ID, string Pass);
        int GetCheckLicense(int GetIFAID);
    }
}
