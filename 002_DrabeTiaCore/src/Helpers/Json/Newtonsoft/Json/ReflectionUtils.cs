using System;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace DrabeTia.Core.Helpers.Json.Newtonsoft.Json
{
    internal static class ReflectionUtils
    {
        /// <summary>
        /// Simple keeps only the type and assembly names. Full returns the binder or runtime name
        /// as is. Any other enum value throws.
        /// </summary>
        public static string GetTypeName(Type t, TypeNameAssemblyFormatHandling assemblyFormat, ISerializationBinder binder)
        {
            var fullyQualifiedTypeName = GetFullyQualifiedTypeName(t, binder);
            switch (assemblyFormat)
            {
                case TypeNameAssemblyFormatHandling.Simple:
                    return RemoveAssemblyDetails(fullyQualifiedTypeName);
                case TypeNameAssemblyFormatHandling.Full:
                    return fullyQualifiedTypeName;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private static string GetFullyQualifiedTypeName(Type t, ISerializationBinder binder)
        {
            if (binder != null)
            {
                // A null assembly name from the binder gives the bare type name, with no trailing
                // ", ".
                binder.BindToName(t, out var assemblyName, out var typeName);

                return typeName + (assemblyName == null ? "" : ", " + assemblyName);
            }
            else
            {
                return t.AssemblyQualifiedName;
            }
        }

        /// <summary>
        /// Nested Type names are often larger and noisier than they need to be in the format
        /// outlined in https://referencesource.microsoft.com/#mscorlib/system/type.cs,8228ec4816ab45d4
        /// So this function removes all the Version, Culture, and PublicKeyToken pieces of data, so that
        /// we're left with a more readable string.
        /// </summary>
        /// <remarks>
        /// The original string looks something like this:
        /// System.Tuple`1[[System.Tuple`2[[System.String, mscorlib, Version=4.0.0.0, Culture=neutral,
        /// PublicKeyToken=b77a5c561934e089],[System.String, mscorlib, Version=4.0.0.0, Culture=neutral,
        /// PublicKeyToken=b77a5c561934e089]], mscorlib, Version=4.0.0.0, Culture=neutral,
        /// PublicKeyToken=b77a5c561934e089]]
        /// </remarks>
        private static string RemoveAssemblyDetails(string fullyQualifiedTypeName)
        {
            var builder = new StringBuilder();

            // loop through the type name for each type until a comma is found which means the start of the assembly name
            var scope = false;
            var name = false;
            var inArray = false;
            for (var i = 0; i < fullyQualifiedTypeName.Length; i++)
            {
                var current = fullyQualifiedTypeName[i];
                switch (current)
                {
                    // Each bracket resets both flags, so every nested generic argument gets its
                    // own type name and assembly name.
                    case '[':
                        scope = false;
                        name = false;
                        inArray = true;
                        builder.Append(current);
                        break;
                    case ']':
                        scope = false;
                        name = false;
                        inArray = false;
                        builder.Append(current);
                        break;
                    // Outside brackets, the first comma separates the type from the assembly name
                    // and is kept. Any later comma starts the Version, Culture or key part, and
                    // everything after it is dropped until the next bracket.
                    case ',':
                        if (!inArray)
                        {
                            if (!scope)
                            {
                                scope = true;
                                builder.Append(current);
                            }
                            else
                            {
                                name = true;
                            }
                        }
                        else
                        {
                            builder.Append(current);
                        }

                        break;
                    default:
                        // Any ordinary character ends the just-opened bracket, so commas between
                        // generic arguments count as separators again.
                        inArray = false;
                        if (!name)
                        {
                            builder.Append(current);
                        }
                        break;
                }
            }

            return builder.ToString();
        }
    }
}
