namespace Bravotix.Qyd.CA
{
    /// <summary>
    /// 证书信息：what the account pages show of a certificate (CAUtility.GetCAInfos).
    /// </summary>
    public class AllCertInfo
    {
        /// <summary>
        /// 用户通用名: the subject's common name.
        /// </summary>
        public string YongHu_TongYongMing;
        /// <summary>
        /// 证书序列号 (CAXLH): the serial number in hex digits.
        /// </summary>
        public string ID;
        /// <summary>
        /// 有效期起始 / 有效期截止, as yyyyMMddHHmmss (callers show the first 8 characters).
        /// </summary>
        public string YouXiaoQiShi;
        public string YouXiaoQiZhi;
    }
}
