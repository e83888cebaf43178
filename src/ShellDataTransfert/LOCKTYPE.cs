namespace GDRomExplorer.ShellDataTransfert
{
    /// <summary>
    /// LOCKTYPE Enumeration
    /// </summary>
    public enum LOCKTYPE
    {
        /// <summary>
        /// Write Lock
        /// </summary>
        LOCK_WRITE = 1,

        /// <summary>
        /// LOCK_EXCLUSIVE
        /// </summary>
        LOCK_EXCLUSIVE = 2,

        /// <summary>
        /// LOCK_ONLYONCE
        /// </summary>
        LOCK_ONLYONCE = 4
    }
}
