using System.Data;
using System.Transactions;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// User registration.
    /// </summary>
    public class UserRegisterBL
    {
        /// <summary>
        /// Saves the advisor and its distributor codes as IFAMastBL.MasterDetailSave does, and the
        /// user who signs in for it from the master row (loginid, password), all or none.
        /// </summary>
        public bool SaveMasterDetail(DataRow masterRow, DataSet detailData)
        {
            using (TransactionScope scope = new TransactionScope())
            {
                string ifaid = new IFAMastBL().MasterDetailSave(masterRow, detailData);
                bool saved = new DBHelper().SaveRow("usermast", masterRow, "userid", "ifaid", ifaid) != null;
                scope.Complete();
                return saved;
            }
        }
    }
}
