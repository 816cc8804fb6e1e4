namespace Bravotix.Qyd.Sbxm07.SB072
{
    /// <summary>
    /// 房屋类型枚举
    /// </summary>
    public enum ApartmentType
    {
        /// <summary>
        /// 经济适用房
        /// </summary>
        Indemnificatory = 0,
        /// <summary>
        /// 廉租房
        /// </summary>
        Non =1,
        /// <summary>
        /// 其他房屋
        /// </summary>
        Other =2
    }
}
