using System.Data;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// User registration.
    /// </summary>
    public class UserRegisterBL
    {
        /// <summary>
        /// Saves the advisor and its distributor codes as IFAMastBL.MasterDetailSave does, and the
        /// user who signs in for it from the master row (loginid, password).
        /// </summary>
        public bool SaveMasterDetail(DataRow masterRow, DataSet detailData)
        {
            string ifaid = new IFAMastBL().MasterDetailSave(masterRow, detailData);
            return new DBHelper().SaveRow("usermast", masterRow, "userid", "ifaid", ifaid) != null;
        }
    }
}
