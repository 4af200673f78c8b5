/*
 * Declares an empty sealed internal attribute class, with all warnings disabled.
 */
#pragma warning disable

using System;

namespace Microsoft.CodeAnalysis
{
    internal sealed class EmbeddedAttribute : Attribute
    {
    }
}
