/*
 * An attribute that holds one type string, given to its constructor and stored unchanged in Type.
 */
using System;

namespace DrabeTia.Testdata.CustomAttributes;

class QueryAttribute : Attribute
{
    public string Type { get; set; }
    public QueryAttribute(string aType)
    {
        Type = aType;
    }
}
