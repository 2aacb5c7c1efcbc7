// Stand-in for Boo.Lang.Runtime.RuntimeServices (Boo's runtime, not served by NuGet): only the
// "+" of two values that the converted ChangeScreenSize script uses to build its log line.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object op_Addition (object left, object right)
		{
			return string.Concat(left, right);
		}
	}
}
