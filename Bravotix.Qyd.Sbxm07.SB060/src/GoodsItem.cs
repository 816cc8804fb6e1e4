namespace Bravotix.Qyd.Sbxm07.SB060
{
	/// <summary>
	/// 消费税 盘点
	/// </summary>
    public class GoodsItem
	{
        public string GoodsCode;           //征收品目代码
        public string GoodsName;           //征收品目名称
        /// <summary>
        /// Public fields with no initializers: codes start null, Quantity starts at zero.
        /// </summary>
        public decimal Quantity;
	}
}
