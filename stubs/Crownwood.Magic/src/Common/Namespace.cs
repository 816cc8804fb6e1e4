// Stand-in for Crownwood.Magic (the namespace Crownwood.Magic.Common):
// part 041 names this namespace in a using line and calls nothing in it, so it holds no public
// type; this class only makes the namespace exist in the assembly.
namespace Crownwood.Magic.Common
{
	internal static class NamespaceHolder
	{
	}
}
