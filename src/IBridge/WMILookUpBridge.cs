/*
 * Declares the lookup calls, matching LookUpBL's public methods signature for signature.
 * GetLastLogiDeta alone takes a database name.
 */
using System.Data;

namespace Bralerio.AppServices.IBridge.VMGold.MF
{
    /// <summary>
    /// Lookup lists served by LookUpBridge.
    /// </summary>
    public interface WMILookUpBridge
    {
        DataTable GetCompanyList(bool isLife);
        DataTable GetSalutation();
        DataTable GetState();
        DataTable GetSecuQuestions();
        DataTable GetServTaxRate();
        DataTable GetEmiBankMast();
        DataTable GetMailText(int id);
        DataTable GetLastLogiDeta(string DbName);
        DataTable GETWCFAuthMast(int AppID, string AppUSERID, string AppPASSWORD);
        DataTable GetIFASupportDetails(int ifaid);
    }
}
