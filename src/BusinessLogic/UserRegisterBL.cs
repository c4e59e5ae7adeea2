using System.Data;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// User registration.
    /// </summary>
    public class UserRegisterBL
    {
        /// <summary>
        /// Writes the master row as the advisor and the user who signs in for it (loginid,
        /// password), and the rows of the detail tables as the advisor's distributor codes.
        /// </summary>
        public bool SaveMasterDetail(DataRow masterRow, DataSet detailData)
        {
            DBHelper db = new DBHelper();
            object ifaid = db.SaveRow("ifamast", masterRow, "ifaid");
            object userid = db.SaveRow("usermast", masterRow, "userid", "ifaid", ifaid);
            foreach (DataTable table in detailData.Tables)
            {
                foreach (DataRow row in table.Rows)
                {
                    db.SaveRow("ifadist", row, "distid", "ifaid", ifaid);
                }
            }
            return userid != null;
        }
    }
}
