// Stand-in for the Boo runtime, which no registry serves: only the call that Life.cs makes.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs)
		{
			return lhs + rhs;
		}
	}
}
