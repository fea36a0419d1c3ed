namespace MELDADEX.RMSPOP.Common
{
    /// <summary>Logs a cashier on to the store database.</summary>
    public interface ILogon
    {
        /// <summary>Checks the cashier number and password; Ok when they match.</summary>
        LogonResult Logon(string cashier, string password);
    }
}
