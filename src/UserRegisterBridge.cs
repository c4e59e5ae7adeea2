/*
 * Carries a user register's master row and detail data set across to the business-logic layer for
 * saving, serving as the bridge that callers reach through the user-register and master-detail
 * interfaces.
 */
using System;
using Bralerio.AppServices.IBridge.VMGold;
using Bralerio.AppServices.IBridge.VMGold.MF;
using System.Data;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// Holds no fields, so every call works only from its arguments and shares no state with other
    /// calls.
    /// </summary>
    public class UserRegisterBridge: IUserRegister, IDEMasterDetailBridge
    {
        #region IDEMasterDetailBridge Members

        public bool CheckDuplicate(int inveID, string refeNumb)
        {
            throw new NotImplementedException();
        }

        public bool DeleteMasterDetail(object primaryKey)
        {
            throw new NotImplementedException();
        }

        public DataSet GetDetailData()
        {
            throw new NotImplementedException();
        }

        public DataSet GetDetailData(object primaryKey)
        {
            throw new NotImplementedException();
        }

        public DataTable GetMasterKeyData(string sortColumn)
        {
            throw new NotImplementedException();
        }

        public DataRow GetMasterRow()
        {
            throw new NotImplementedException();
        }

        public DataRow GetMasterRow(object primaryKey)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the business layer's own result unchanged, and any exception from building or
        /// saving goes on to the caller.
        /// </summary>
        public bool SaveMasterDetail(DataRow masterRow, DataSet detailData)
        {
            Bralerio.AppServices.BusinessLogic.VMGold.MF.UserRegisterBL x_objUserRegister = null;
            try
            {
                // A fresh business object is built for each save, so no state passes between
                // saves.
                x_objUserRegister = new Bralerio.AppServices.BusinessLogic.VMGold.MF.UserRegisterBL();
                return x_objUserRegister.SaveMasterDetail(masterRow, detailData);
            }
            catch
            {
                throw;
            }
            finally
            {
                x_objUserRegister = null;
            }
        }

        #endregion
    }
}
