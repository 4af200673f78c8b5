namespace DrabeTia.Migration.PTProcurementProjectData.MigrationScripts
{
    using System.Threading.Tasks;
    using Common;
    using Core.Helpers;
    using Core.Helpers.Json;

    using Json;

    using Newtonsoft.Json.Linq;
    /// <summary>
    /// Migration task that finds all PTPriceArticleInfoModel in a json PTProcurementProjectData
    /// defines property "TargetQuantity" as uint as well as negative values will be changed to zero.
    /// </summary>
    internal class PTPriceArticleInfoModel_UintTargetQuantity : JsonMigrationTaskBase
    {
        /// <summary>default value.</summary>
        private const int DefaultValue = 0;

        /// <summary>Name of array-property in the PTProcurementProjectData.</summary>
        private const string ArrayProperty = "ListData";

        /// <summary>Amount of progress reported during search.</summary>
        private const float SearchProgress = .1f;


        /// <summary>
        /// Name of the "TargetQuantity" property
        /// </summary>
        private const string TargetQuantityProp = "TargetQuantity";

        /// <inheritdoc />
        public override Task<JObject> Start(JObject someData)
        {
            return Task.Run(() =>
            {
                Status = MigrationStatus.InProgress;

                var jsonHelper = new JsonHelper(Root);

                // The name is kept as it is; the list holds the PriceArticleInfo entries.
                var tableRowHasFields = jsonHelper.FindAllWithTypeInArray(
                    someData, ArrayProperty, "Type", "PriceArticleInfo");
                
                Progress = SearchProgress;

                var count = tableRowHasFields.Count();

                if (count > 0)
                {
                    // With 10 rows, each row adds 0.09 after the 0.1 for the search.
                    float progressPart = (1f - SearchProgress) / count;

                    foreach (var row in tableRowHasFields)
                    {
                        var targetQuantityProp = row[TargetQuantityProp];
                        if (null != targetQuantityProp)
                        {
                            // Value<int> reads the stored number as an int, and only values below
                            // zero are changed.
                            var targetQuantity = targetQuantityProp.Value<int>();
                            if (targetQuantity < 0)
                            {
                                // Non-negative quantities are left alone; negative ones become 0,
                                // the lowest value an unsigned field can hold.
                                row[TargetQuantityProp] = DefaultValue;
                            }
                        }

                        Progress += progressPart;
                    }
                }

                Progress = 1f;
                Status = MigrationStatus.Completed;

                return someData;
            });
        }

        /// <inheritdoc />
        public override float TaskWeight { get; } = 5;
    }
}
