// Stand-in for Crownwood.Magic (the namespace Crownwood.Magic.Docking):
// parts 041 and 075 name this namespace in a using line and call nothing in it, so it holds no
// public type; this class only makes the namespace exist in the assembly.
namespace Crownwood.Magic.Docking
{
	internal static class NamespaceHolder
	{
	}
}
