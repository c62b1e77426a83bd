// Stand-in for the Boo runtime's RuntimeServices.op_Addition, which the engine ships and NuGet does
// not serve (Boo.Lang is not served): the string concatenation compiled scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
	}
}
