namespace Bravotix.Qyd.Sbxm07.Dkdj
{
	/// <summary>
	/// 代扣代缴税费明细的表格 of this part's page (and 073's): the grid of the old page, part 008's
	/// Bravotix.Qyd.Sbxm.ClassDataGrid, under this part's namespace.
	/// </summary>
	public class ClassDataGrid : Bravotix.Qyd.Sbxm.ClassDataGrid
	{
	}
}
