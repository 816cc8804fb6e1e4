// Stand-in for DevExpress: namespaces that callers import with a
// using directive but take no type from. Each holds one empty internal marker so that the
// namespace exists.
namespace DevExpress.XtraEditors.ViewInfo
{
	internal class NamespaceMarker
	{
	}
}

namespace DevExpress.XtraGrid.Views.Layout
{
	internal class NamespaceMarker
	{
	}
}

namespace DevExpress.XtraPrintingLinks
{
	internal class NamespaceMarker
	{
	}
}
