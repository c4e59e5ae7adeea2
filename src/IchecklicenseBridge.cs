/*
 * Forwards three license and login lookups to a new checklicenseBL per call, returns its string or
 * int result unchanged, and rethrows any exception.
 */
using Bralerio.AppServices.IBridge.VMGold.MF;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// Has no fields, so calls share no state.
    /// </summary>
    public class IchecklicenseBridge : Ichecklicense
    {
        public string GetDecryptLicense(string domainName)
        {
            checklicenseBL ObjBridge = null;
            try
            {
                ObjBridge = new checklicenseBL();
                return ObjBridge.GetDecryptLicense(domainName);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjBridge = null;
            }

        }
        /// <summary>
        /// ID and Pass are forwarded in that order, and the string result comes straight from
        /// checklicenseBL.
        /// </summary>
        public string GetIFAID(string ID, string Pass)
        {
              checklicenseBL ObjBridge = null;
            try
            {
                ObjBridge = new checklicenseBL();
                return ObjBridge.GetIFAID(ID,Pass);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjBridge = null;
            }
        }

        /// <summary>
        /// Takes an int, while GetIFAID returns a string; any conversion between the two is left to
        /// the caller.
        /// </summary>
        public int GetCheckLicense(int GetIFAID)
        {
            checklicenseBL ObjBridge = null;
            try
            {
                ObjBridge = new checklicenseBL();
                return ObjBridge.GetCheckLicense(GetIFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjBridge = null;
            }
        }

    }
}
