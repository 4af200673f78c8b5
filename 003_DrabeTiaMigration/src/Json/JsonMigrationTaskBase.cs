/*
 * Narrows MigrationTaskBase to JObject, the shared base for JSON migration scripts.
 */
namespace DrabeTia.Migration.Json
{
    using Common;

    using Newtonsoft.Json.Linq;

    internal abstract class JsonMigrationTaskBase : MigrationTaskBase<JObject>
    {
    }
}
