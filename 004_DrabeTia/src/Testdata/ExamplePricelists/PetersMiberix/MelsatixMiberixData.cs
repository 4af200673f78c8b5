/*
 * Turns a test data file name into a full path in the directory of the assembly that holds this
 * class. The two constants are not used by the lookup.
 */
using System.IO;
using System.Reflection;

namespace DrabeTia.Testdata.ExamplePricelists.PetersMiberix;

public static class MelsatixMiberixData
{
    public const string ExamplePricelists = "ExamplePricelists";
    public const string PetersMiberix = "PetersMiberix";

    public static string GetMelsatixMiberixDataPath(string filename)
    {
        var relativePath = filename;

        // Location is the path of the loaded assembly file, so "a.xml" becomes "<assembly
        // dir>/a.xml". If filename is rooted, Path.Combine returns filename unchanged.
        var testDataDirectoryPath = Path.GetDirectoryName(Assembly.GetAssembly(typeof(MelsatixMiberixData)).Location);

        relativePath = Path.Combine
            (testDataDirectoryPath, filename);

        return relativePath;
    }
}
