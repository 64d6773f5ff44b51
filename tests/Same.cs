/*
 * Asserts deep equality of two project object graphs. It recurses through nulls, values, the
 * DeviceDescriptor, lists and finally every instance field up the class chain. The path grows with
 * each step, so a list field x at index 1 of the root reports as .x[1] and a failure names the
 * spot where the graphs differ.
 */
using System.Collections;
using System.Linq;
using System.Reflection;
using Xunit;

/// <summary>Deep equality of two project objects, field by field and list by list.</summary>
internal static class Same
{
    public static void Check(object expected, object actual, string path = "")
    {
        if (expected == null || actual == null)
        {
            // Passes when both are null and fails when only one is.
            Assert.True(expected == actual, path);
            return;
        }
        var type = expected.GetType();
        Assert.Equal(type, actual.GetType());
        // String is tested here, before the IEnumerable branch, because string is also IEnumerable
        // and would otherwise be compared char by char.
        if (type.IsPrimitive || type.IsEnum || expected is string || expected is decimal)
        {
            Assert.True(expected.Equals(actual), path + ": " + expected + " != " + actual);
        }
        else if (expected is DeviceDescriptor d)
        {
            // The product is compared by reference, so a reloaded project must point at the same
            // catalog node object.
            Assert.Same(d.Product(), ((DeviceDescriptor)actual).Product());
            Assert.Equal(d.Context(), ((DeviceDescriptor)actual).Context());
        }
        else if (expected is IEnumerable list)
        {
            // Lists are compared item by item in order; any fields the list class itself has are
            // not walked.
            var a = list.Cast<object>().ToList();
            var b = ((IEnumerable)actual).Cast<object>().ToList();
            Assert.True(a.Count == b.Count, path + " count");
            for (int i = 0; i < a.Count; i++) Check(a[i], b[i], path + "[" + i + "]");
        }
        else
        {
            // DeclaredOnly together with the walk up the BaseType chain visits each class's own
            // fields once, private base fields included.
            for (var t = type; t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    Check(f.GetValue(expected), f.GetValue(actual), path + "." + f.Name);
        }
    }
}
