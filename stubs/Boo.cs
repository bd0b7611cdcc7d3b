// Stand-in for the Boo runtime (Boo.Lang is not served): only the conversions the scripts call.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static int UnboxInt32(object value) => System.Convert.ToInt32(value);
        public static bool UnboxBoolean(object value) => System.Convert.ToBoolean(value);
        public static string op_Addition(object lhs, object rhs) => string.Concat(lhs, rhs);
        public static object Coerce(object value, System.Type type) => value == null ? null : System.Convert.ChangeType(value, type);
    }
}
