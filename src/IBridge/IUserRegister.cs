namespace Bralerio.AppServices.IBridge.VMGold.MF
{
    /// <summary>
    /// User registration; its members come from IDEMasterDetailBridge.
    /// </summary>
    public interface IUserRegister
    {
    }
}
