namespace Bravotix.Qyd.CA
{
    /// <summary>
    /// CA证书的装载方式：where an account's certificate and key come from. Stored in the account and
    /// group configs by name (Enum.GetName), read back by CAUtility.GetCALoadType.
    /// The members stand as the callers name them; CAAPI groups them:
    /// - held by the USB key device (stubs/UKey): FromUKey (USB棒), TYPE_DISK (the USB disk that
    ///   CheckAccountCA.CheckID looks for), JITAT (the key name "USB" in XTCS.RefreshXml), cloud
    ///   (a key held outside this computer, the seal shown through the CA host control);
    /// - held in files: FromDATFile (one key file in the CA folder, 文件盘), FromKeyFile and
    ///   FromCertFile (a key file or a folder holding one, 文件夹), BITAT (any other key file name in
    ///   XTCS.RefreshXml), FromFile and LOCAL_FILE_PATH (a certificate file named by its path, such
    ///   as the tax bureau's .der).
    /// </summary>
    public enum CALoadType
    {
        FromUKey,
        FromDATFile,
        FromKeyFile,
        FromCertFile,
        FromFile,
        LOCAL_FILE_PATH,
        TYPE_DISK,
        JITAT,
        BITAT,
        cloud
    }
}
