/*
 * Forwards each request to a newly created AutoSubsMastBL and returns whatever it gives back,
 * implementing IAutoSubsMastBridge. Every public method has the same shape: a local declared as
 * null, a new business object built inside try, the arguments forwarded in the order received, a
 * bare rethrow in catch, and a finally that clears the local. The class has no fields, so calls
 * share no state, whether on one instance or several. Nothing here checks arguments or enforces an
 * order of calls; both are left to callers and the business layer.
 */
using System;
using System.Data;
using Bralerio.AppServices.IBridge.VMGold.MF;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// Holds nothing between calls, because each method builds and drops its own AutoSubsMastBL. A
    /// single instance can therefore be reused for any sequence of calls without carrying anything
    /// from one call to the next.
    /// </summary>
    public class AutoSubsMastBridge : IAutoSubsMastBridge
    {
        /// <summary>
        /// Returns the business layer's DataSet by reference without looking at it, so an empty or
        /// null result reaches the caller exactly as produced.
        /// </summary>
        public  DataSet GetAutoSubsIFAListDeta()
        {
            // Declared before try because a variable declared inside the try block would be out of
            // scope in the finally block below.
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                // A new business object is built for each call and nothing is cached, so any
                // instance state inside AutoSubsMastBL starts fresh every time.
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetAutoSubsIFAListDeta();
            }
            catch
            {
                // A bare throw rethrows the caught exception with its original stack trace.
                // Callers see the business layer's failure exactly as it was raised, and the set
                // of exceptions that escape is unchanged.
                throw;
            }
            finally
            {
                // Runs after the return expression has been evaluated, so clearing the local
                // cannot change the DataSet already handed back. It only drops this method's
                // reference to the business object and disposes nothing.
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// IFAID is passed on untouched, null or empty included; this layer makes no check on it.
        /// </summary>
        public  DataSet GetAutoSubsRegiLoginDeta(string IFAID)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetAutoSubsRegiLoginDeta(IFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        /// <summary>
        /// DateTime is a value type, so this argument can never be null. A default
        /// DateTime.MinValue would still be forwarded as is.
        /// </summary>
        public  DataSet GetRTASummaryDeta(DateTime DateOfRequest)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetRTASummaryDeta(DateOfRequest);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        /// <summary>
        /// The arguments keep their order when forwarded. RTA and Flag are both strings, so
        /// swapping them at a call site would compile and reach the business layer mismatched.
        /// </summary>
        public DataSet GetRTASummaryDetailDeta(DateTime RequDate, string RTA, string Flag)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetRTASummaryDetailDeta(RequDate, RTA, Flag);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        /// <summary>
        /// Takes no arguments, but each call still builds a new business object, so repeated calls
        /// reuse no earlier result.
        /// </summary>
        public DataSet GetRMCmbDeta()
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetRMCmbDeta();
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        /// <summary>
        /// The tables in the returned DataSet are whatever the business layer filled; none are
        /// added, removed or renamed here.
        /// </summary>
        public DataSet GetAutoAUMDataList()
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetAutoAUMDataList();
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        /// <summary>
        /// Same pass-through as the other parameterless readers. Any exception surfaces to the
        /// caller rather than yielding an empty DataSet.
        /// </summary>
        public DataSet GetAUMTranDataList()
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetAUMTranDataList();
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        /// <summary>
        /// Returns the business layer's DataSet unchanged; deciding whether it holds rows is left
        /// to the caller.
        /// </summary>
        public DataSet GetAUMPendingAUMFileReceFlag()
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetAUMPendingAUMFileReceFlag();
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// Same pass-through; a caller needing a fresh read simply calls again, since nothing is
        /// held between calls.
        /// </summary>
        public DataSet GetSIPDataList()
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetSIPDataList();
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// Parameterless read forwarded unchanged, with the same rethrow behaviour as its
        /// neighbours.
        /// </summary>
        public DataSet GetSMRMMailID()
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetSMRMMailID();
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// RMName is forwarded as a plain string, with no trimming or case change in this layer.
        /// </summary>
        public DataSet GetRMWiseIFADetails(string RMName)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetRMWiseIFADetails(RMName);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// AutoAUMID is a string here, whereas SaveMissMatchFoliList takes it as an int. A caller
        /// using both must convert between the two forms itself.
        /// </summary>
        public DataSet GetAUMMismatchedFolio(string AutoAUMID, string IFAID)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetAUMMismatchedFolio(AutoAUMID, IFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// DistID is an int here, and filtCondition is forwarded verbatim with no parsing or
        /// checking in this layer.
        /// </summary>
        public DataSet GetMismatchedFolio(string IFAID, int DistID, string filtCondition)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetMismatchedFolio(IFAID, DistID, filtCondition);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        /// <summary>
        /// Has the same parameter list as GetMismatchedFolio and forwards to a different business
        /// method. The two calls can only be told apart by name at the call site.
        /// </summary>
        public DataSet GetLiveRTAMismatchCount(string IFAID, int DistID, string filtCondition)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetLiveRTAMismatchCount(IFAID, DistID, filtCondition);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// Same parameter list again (IFAID, int DistID, filtCondition), passed through in that
        /// order.
        /// </summary>
        public DataSet GetMismatchedWMFolioOnly(string IFAID, int DistID, string filtCondition)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetMismatchedWMFolioOnly(IFAID, DistID, filtCondition);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        /// <summary>
        /// IFAID is the only input; an empty or null value is forwarded rather than rejected.
        /// </summary>
        public DataSet GetIFADistLoginData(string IFAID)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetIFADistLoginData(IFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// DistID is a string here but an int in GetMismatchedFolio and its siblings, so the same
        /// distributor id needs a different form depending on which method is called.
        /// </summary>
        public DataSet GetIFADistLoginDataAUM(string IFAID, string DistID)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetIFADistLoginDataAUM(IFAID, DistID);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        /// <summary>
        /// EmailID and MobiNumb are both strings. Their order at the call site is the only thing
        /// keeping them apart, because the compiler cannot catch a swap.
        /// </summary>
        public DataSet GetIFALogiDetail(string EmailID, string MobiNumb)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetIFALogiDetail(EmailID, MobiNumb);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// Takes IFAID, DistID and Flag as strings and forwards them in that order.
        /// </summary>
        public DataSet GetSIPFolioList(string IFAID, string DistID, string Flag)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetSIPFolioList(IFAID, DistID, Flag);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// Returns the business layer's DataSet for one IFAID; any date inside it is read by the
        /// caller, not here.
        /// </summary>
        public DataSet GetLastAUMDate(string IFAID)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetLastAUMDate(IFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        
        
         /// <summary>
         /// Returns the business layer's bool directly. A failure surfaces as an exception rather
         /// than being turned into false.
         /// </summary>
         public bool GetAllowWMAccess(string IFAID)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetAllowWMAccess(IFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        /// <summary>
        /// Parameterless read, forwarded unchanged.
        /// </summary>
        public DataSet GetAutoAUMMailList()
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetAutoAUMMailList();
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// String is the alias of string, so the parameter behaves like every other string argument
        /// in this class.
        /// </summary>
        public DataSet GetAUMMailListAfter(String AutoID)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetAUMMailListAfter(AutoID);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        /// <summary>
        /// Returns nothing, so finishing without an exception is the caller's only sign that the
        /// status update went through.
        /// </summary>
        public void UpdateProcessStatus(string LogID)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                ObjAutoSubsMastBL.UpdateProcessStatus(LogID);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// Two-argument overload. It calls the business layer's two-argument SetAutoAUMRequest, so
        /// no DistID is supplied on this path.
        /// </summary>
        public void SetAutoAUMRequest(string IFAID, string Flag)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;

            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                ObjAutoSubsMastBL.SetAutoAUMRequest(IFAID, Flag);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        /// <summary>
        /// Three-argument overload. The compiler picks between the two overloads by argument count,
        /// so passing DistID routes here.
        /// </summary>
        public void SetAutoAUMRequest(string IFAID, string Flag, string DistID)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;

            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                ObjAutoSubsMastBL.SetAutoAUMRequest(IFAID, Flag, DistID);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// LogID and Msg are forwarded in that order; as with other void methods, success is
        /// signalled only by the absence of an exception.
        /// </summary>
        public void UpdateAUMProcessStatus(string LogID, string Msg)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                ObjAutoSubsMastBL.UpdateAUMProcessStatus(LogID, Msg);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        /// <summary>
        /// Has the same parameter list as UpdateAUMProcessStatus but forwards to a different
        /// business method, so the two are easy to confuse at call sites.
        /// </summary>
        public void UpdateAUMReceFlag(string LogID, string Msg)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                ObjAutoSubsMastBL.UpdateAUMReceFlag(LogID, Msg);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// Every id here except IFAID is an int, so callers holding AutoAUMID as a string, as
        /// GetAUMMismatchedFolio takes it, must convert first.
        /// </summary>
        public void SaveMissMatchFoliList(int AutoAUMID, string IFAID, int registrarID, int distributorID)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                ObjAutoSubsMastBL.SaveMissMatchFoliList(AutoAUMID, IFAID, registrarID, distributorID);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// LogID then IFAID, forwarded in that order without change.
        /// </summary>
        public void UpdateWBR2ACount(string LogID, string IFAID)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                ObjAutoSubsMastBL.UpdateWBR2ACount(LogID, IFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// Count is forwarded as given. Zero or negative values are not rejected in this layer.
        /// </summary>
        public void UpdateAUMAfterMismatchCount(string LogID, int Count)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                ObjAutoSubsMastBL.UpdateAUMAfterMismatchCount(LogID, Count);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
         /// <summary>
         /// MissingSIPCount is an int passed through unchanged alongside the LogID and Msg strings.
         /// </summary>
         public void UpdateSIPProcessStatus(string LogID, string Msg, int MissingSIPCount)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                ObjAutoSubsMastBL.UpdateSIPProcessStatus(LogID, Msg, MissingSIPCount);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// Same LogID and Msg shape as the other status updaters, forwarded to the mail-status
        /// business method.
        /// </summary>
        public void UpdateMailProcessStatus(string LogID, string Msg)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                ObjAutoSubsMastBL.UpdateMailProcessStatus(LogID, Msg);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// Returns the business layer's bool directly. If that call throws, the exception escapes
        /// instead of a false result.
        /// </summary>
        public bool CheckInUMUploadFileLog(string LogID, string Msg)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL(); 
                return ObjAutoSubsMastBL.CheckInUMUploadFileLog(LogID, Msg);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        /// <summary>
        /// Four string arguments in a fixed order (LogID, Msg, FileName, ErrorMsg). A swap compiles
        /// silently, so order at the call site matters.
        /// </summary>
        public void SaveLog(string LogID, string Msg, string FileName, string ErrorMsg)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                ObjAutoSubsMastBL.SaveLog(LogID, Msg, FileName, ErrorMsg);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// Six string arguments forwarded positionally, starting with IFAID.
        /// </summary>
        public void SaveAutoReconLog(string IFAID, string FoliNumb, string FoliID, string FundID, string FundRegiCode, string RefeNumb)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                ObjAutoSubsMastBL.SaveAutoReconLog(IFAID, FoliNumb, FoliID, FundID, FundRegiCode, RefeNumb);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// Takes the same folio and fund strings as SaveAutoReconLog, with AutoRefID added first
        /// and passed along in the same position.
        /// </summary>
        public void SaveAutoSIPLog(string AutoRefID, string IFAID, string FoliNumb, string FoliID, string FundID, 
            string FundRegiCode, string RefeNumb)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                ObjAutoSubsMastBL.SaveAutoSIPLog(AutoRefID, IFAID, FoliNumb, FoliID, FundID, FundRegiCode, RefeNumb);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// Has the same seven-string shape as SaveAutoSIPLog, but the leading id is AutoAUMID and a
        /// different business method receives it.
        /// </summary>
        public void SaveAutoAUMReconLog(string AutoAUMID, string IFAID, string FoliNumb, string FoliID, string FundID, string FundRegiCode, string RefeNumb)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                ObjAutoSubsMastBL.SaveAutoAUMReconLog(AutoAUMID, IFAID, FoliNumb, FoliID, FundID, FundRegiCode, RefeNumb);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        /// <summary>
        /// AutoAUMID, IFAID, FoliNumb and RefeNumb are forwarded in that order.
        /// </summary>
        public void UpdateWBR2ARef(string AutoAUMID, string IFAID, string FoliNumb, string RefeNumb)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                ObjAutoSubsMastBL.UpdateWBR2ARef(AutoAUMID, IFAID, FoliNumb, RefeNumb);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// DistID is a string here, unlike the int taken by GetMismatchedFolio, and filtCondition
        /// is passed on unchanged.
        /// </summary>
        public void FreezeAUM(string IFAID, string DistID, string filtCondition)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                ObjAutoSubsMastBL.FreezeAUM(IFAID, DistID, filtCondition);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// Puts IFAID before AutoAUMID, the reverse of SaveAutoAUMReconLog, so arguments copied
        /// between the two calls need reordering.
        /// </summary>
        public void ResetAutoAUMReconLogStatus(string IFAID, string AutoAUMID, string Remarks)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                ObjAutoSubsMastBL.ResetAutoAUMReconLogStatus(IFAID, AutoAUMID, Remarks);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        /// <summary>
        /// Returns the business layer's DataSet unchanged. UpdateCAMSRequestData below takes IFAID
        /// and LogID for the entries it updates.
        /// </summary>
        public DataSet GetCAMSRequestData()
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetCAMSRequestData();
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        /// <summary>
        /// Four strings forwarded in order: IFAID, LogID, referenceNo, remarks.
        /// </summary>
        public void UpdateCAMSRequestData(string IFAID, string LogID, string referenceNo, string remarks)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                ObjAutoSubsMastBL.UpdateCAMSRequestData(IFAID, LogID,referenceNo,remarks);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        /// <summary>
        /// Same shape as GetCAMSRequestData, forwarding to its own business method.
        /// </summary>
        public DataSet GetKARVYRequestData()
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetKARVYRequestData();
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        /// <summary>
        /// Same parameters and order as UpdateCAMSRequestData.
        /// </summary>
        public void UpdateKARVYRequestData(string IFAID, string LogID, string referenceNo, string remarks)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                ObjAutoSubsMastBL.UpdateKARVYRequestData(IFAID, LogID, referenceNo, remarks);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// Returns the business layer's bool. An exception thrown while logging propagates rather
        /// than producing false.
        /// </summary>
        public bool LogError(string IFAID, string AutoAUMID, string remarks)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.LogError(IFAID, AutoAUMID, remarks);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// Parameterless read, passed through unchanged.
        /// </summary>
        public DataSet GetWMBR2AforImmediateRequest()
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetWMBR2AforImmediateRequest();
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

        /// <summary>
        /// IFAID comes first and WBR2ALogID second here, the reverse of GetTranFoliListforWBR2A.
        /// </summary>
        public void UpdateWMBR2AforImmediateRequest(string IFAID,string WBR2ALogID, string RefeNumb,string Remarks)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                ObjAutoSubsMastBL.UpdateWMBR2AforImmediateRequest(IFAID, WBR2ALogID,RefeNumb,Remarks);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        /// <summary>
        /// WBR2AlogID comes before IFAID here, the opposite order to
        /// UpdateWMBR2AforImmediateRequest.
        /// </summary>
        public DataSet GetTranFoliListforWBR2A(string WBR2AlogID, string IFAID)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetTranFoliListforWBR2A(WBR2AlogID, IFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        /// <summary>
        /// Parameterless read; the DataSet is returned exactly as the business layer built it.
        /// </summary>
        public DataSet GetSIPInceptionDataList()
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetSIPInceptionDataList();
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        
        /// <summary>
        /// IFAID, AutoSIPInceID and Remarks are forwarded positionally.
        /// </summary>
        public void UpdateAutoSIPInceptionList(string IFAID, string AutoSIPInceID, string Remarks)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                ObjAutoSubsMastBL.UpdateAutoSIPInceptionList(IFAID, AutoSIPInceID, Remarks);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        /// <summary>
        /// Same IFAID, DistID and Flag string shape as GetSIPFolioList, sent to a different
        /// business method.
        /// </summary>
        public DataSet GetSIPAMCListForInceptionRequest(string IFAID, string DistID, string Flag)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetSIPAMCListForInceptionRequest(IFAID, DistID, Flag);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        /// <summary>
        /// Three strings forwarded in order: IFAID, AMC, RefeNumb.
        /// </summary>
        public void SaveAutoSIPInceptionLog(string IFAID, string AMC, string RefeNumb)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                ObjAutoSubsMastBL.SaveAutoSIPInceptionLog(IFAID,AMC,RefeNumb);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }
        /// <summary>
        /// IFAID and RegiID are ints here, while most methods in this class take IFAID as a string,
        /// so callers may need to convert.
        /// </summary>
        public  DataSet GetWMImportStatus(string ReferenceNo, int IFAID, int RegiID)
        {
            AutoSubsMastBL ObjAutoSubsMastBL = null;
            try
            {
                ObjAutoSubsMastBL = new AutoSubsMastBL();
                return ObjAutoSubsMastBL.GetWMImportStatus(ReferenceNo, IFAID, RegiID);
            }
            catch
            {
                throw;
            }
            finally
            {
                ObjAutoSubsMastBL = null;
            }
        }

    }
}
