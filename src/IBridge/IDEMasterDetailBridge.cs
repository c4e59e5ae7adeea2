/*
 * Declares master-detail data entry. Each getter has a keyless overload and one taking primaryKey
 * as object, which leaves the key's type to the implementer. SaveMasterDetail takes the edited
 * master row together with its detail set.
 */
using System.Data;

namespace Bralerio.AppServices.IBridge.VMGold
{
    /// <summary>
    /// Master-detail data entry: a master row with its detail data.
    /// </summary>
    public interface IDEMasterDetailBridge
    {
        bool CheckDuplicate(int inveID, string refeNumb);
        bool DeleteMasterDetail(object primaryKey);
        DataSet GetDetailData();
        DataSet GetDetailData(object primaryKey);
        DataTable GetMasterKeyData(string sortColumn);
        DataRow GetMasterRow();
        DataRow GetMasterRow(object primaryKey);
        bool SaveMasterDetail(DataRow masterRow, DataSet detailData);
    }
}

namespace Bralerio.AppServices.IBridge.VMGold.DEMasterDetail
{
}
