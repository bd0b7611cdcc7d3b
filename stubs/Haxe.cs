// Stand-in for the Haxe runtime, which is not served: dynamic objects with named fields.
using System.Collections.Generic;

namespace haxe.lang
{
    public class DynamicObject { public Dictionary<string, object> fields = new(); }
}

public static class Reflect
{
    public static object field(object o, string field) => ((haxe.lang.DynamicObject)o).fields.GetValueOrDefault(field);
    public static void setField(object o, string field, object value) => ((haxe.lang.DynamicObject)o).fields[field] = value;
}
