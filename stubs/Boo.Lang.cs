// Stand-in for the Boo language runtime (Boo.Lang), which no package serves here: the one call
// that timer.cs makes.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>The value itself when it already is of that type, else the value converted to it.</summary>
		public static object Coerce (object value, System.Type toType) {
			return toType.IsInstanceOfType(value) ? value : System.Convert.ChangeType(value, toType);
		}
	}
}
