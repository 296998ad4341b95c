/*
 * Value copies and value compares of configuration objects (plain classes of fields, arrays and
 * nested classes, e.g. CANConfiguration or FormDelibConfig_ETH.BC_Configuration). Both walk all
 * instance fields of the object and its base classes, public or not, so properties are covered
 * through their backing fields. Strings are immutable and are shared, not copied. Objects must
 * not refer back to themselves.
 */
using System;
using System.Reflection;

public class DT_ClassUtils
{
    private const BindingFlags FIELDS = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

    private static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

    // deep copy: arrays and nested objects are copied too
    public static object CopyObject(object obj)
    {
        if (obj == null || obj is string || obj.GetType().IsPrimitive || obj.GetType().IsEnum)
        {
            return obj;
        }
        Array array = obj as Array;
        if (array != null)
        {
            Array array_copy = (Array)array.Clone();
            for (int i = 0; i < array.Length; i++)
            {
                array_copy.SetValue(CopyObject(array.GetValue(i)), i);
            }
            return array_copy;
        }
        object copy = memberwiseClone.Invoke(obj, null);
        for (Type t = obj.GetType(); t != null; t = t.BaseType)
        {
            foreach (FieldInfo field in t.GetFields(FIELDS))
            {
                field.SetValue(copy, CopyObject(field.GetValue(obj)));
            }
        }
        return copy;
    }

    // true when both objects are of the same type and all their fields are equal by value;
    // arrays are compared element by element
    public static bool CompareObject(object a, object b)
    {
        if (a == null || b == null)
        {
            return a == b;
        }
        if (a.GetType() != b.GetType())
        {
            return false;
        }
        if (a is string || a.GetType().IsPrimitive || a.GetType().IsEnum)
        {
            return a.Equals(b);
        }
        Array array_a = a as Array;
        if (array_a != null)
        {
            Array array_b = (Array)b;
            if (array_a.Length != array_b.Length)
            {
                return false;
            }
            for (int i = 0; i < array_a.Length; i++)
            {
                if (!CompareObject(array_a.GetValue(i), array_b.GetValue(i)))
                {
                    return false;
                }
            }
            return true;
        }
        for (Type t = a.GetType(); t != null; t = t.BaseType)
        {
            foreach (FieldInfo field in t.GetFields(FIELDS))
            {
                if (!CompareObject(field.GetValue(a), field.GetValue(b)))
                {
                    return false;
                }
            }
        }
        return true;
    }
}
