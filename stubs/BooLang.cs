// Stand-in for the Boo runtime (Boo.Lang), which no registry serves: only what src/ calls.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, int rhs) => lhs + rhs;
	}
}
