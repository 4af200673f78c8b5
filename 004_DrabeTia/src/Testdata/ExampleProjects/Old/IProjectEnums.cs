/*
 * Three compliance option enums nested in an interface. Each starts with None, so an unset value
 * (0) reads as None.
 */
namespace DrabeTia.Testdata.ExampleProjects.Old;

interface IProjectEnums
{
    public enum ECompliance2Opts
    {
        None,
        Fully,
    }

    public enum ECompliance3Opts
    {
        None,
        Partly,
        Fully
    }

    public enum EShallCompliance
    {
        None,
        Fully,
    }
}
