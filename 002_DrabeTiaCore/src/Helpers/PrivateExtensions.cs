/*
 * Reads, writes and invokes instance members of an object by name through reflection, including
 * non-public ones. The Get and CanGet methods search public and non-public instance members, while
 * the Set and Call methods search non-public instance members only. Each CanGet method repeats its
 * Get counterpart's lookup, read and cast inside a try and reports any failure as false.
 */
using System;
using System.Reflection;

namespace DrabeTia.Core.Helpers
{
    public static class PrivateExtensions
    {
        public static T GetPrivateField<T>(this object anObject, string aFieldName)
        {
            BindingFlags fieldFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo fieldInfo = anObject.GetType().GetField(aFieldName, fieldFlags);

            // When no field matches, GetField returns null and this line throws
            // NullReferenceException; a value that is not a T makes the cast throw
            // InvalidCastException.
            return (T)fieldInfo.GetValue(anObject);
        }

        public static bool CanGetPrivateField<T>(this object anObject, string aFieldName)
        {
            try
            {
                BindingFlags fieldFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                FieldInfo fieldInfo = anObject.GetType().GetField(aFieldName, fieldFlags);
                // The value is discarded; only whether lookup, read and cast succeed matters. A
                // missing field, or a null value when T is a value type, ends in the catch and
                // yields false.
                var field = (T)fieldInfo.GetValue(anObject);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public static T GetPrivateProperty<T>(this object anObject, string aPropertyName)
        {
            BindingFlags fieldFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            PropertyInfo propInfo = anObject.GetType().GetProperty(aPropertyName, fieldFlags);

            return (T)propInfo.GetValue(anObject, null);
        }

        public static bool CanGetPrivateProperty<T>(this object anObject, string aPropertyName)
        {
            try
            {
                BindingFlags fieldFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                PropertyInfo propInfo = anObject.GetType().GetProperty(aPropertyName, fieldFlags);
                var property = (T)propInfo.GetValue(anObject, null);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public static void SetPrivateField(this object anObject, string aFieldName, object aValue)
        {
            // Lookup uses the runtime type of anObject, so private fields declared on a base class
            // are not found and fieldInfo is null.
            BindingFlags fieldFlags = BindingFlags.Instance | BindingFlags.NonPublic;
            FieldInfo fieldInfo = anObject.GetType().GetField(aFieldName, fieldFlags);

            fieldInfo.SetValue(anObject, aValue);
        }

        public static void SetPrivateProperty(this object anObject, string aPropertyName, object aValue)
        {
            BindingFlags fieldFlags = BindingFlags.Instance | BindingFlags.NonPublic;
            PropertyInfo propInfo = anObject.GetType().GetProperty(aPropertyName, fieldFlags);

            propInfo.SetValue(anObject, aValue, null);
        }

        public static T CallPrivateMethod<T>(this object anObject, string aMethodName, params object[] someParameters)
        {
            BindingFlags fieldFlags = BindingFlags.Instance | BindingFlags.NonPublic;

            // GetMethod by name alone throws AmbiguousMatchException when overloads share the
            // name; someParameters are passed positionally, and the result is cast to T.
            return (T)anObject.GetType().GetMethod(aMethodName, fieldFlags).Invoke(anObject, someParameters);
        }
    }
}
