/*
 * Generic legacy container that keeps its children as ordered pairs of a string key and a node. It
 * offers positional indexing over all children, plus lookups that count only children of one type.
 * Writes to Weight are gated by WeightRecalculation, so a Locked list keeps its current weight.
 */
using System.Collections.Generic;

namespace DrabeTia.Core.Models.Old
{
    public class PTList<ObjectType> : IPTObjectBase where ObjectType : IPTObjectBase
    {
        private double _weight;
        public PTList(EPtTypes aType)
        {
            Type = aType;
            Mandatory = false;
            Weight = 1.0;
            ListData = new List<KeyValuePair<string, ObjectType>>();
        }
        public EPtTypes Type { get; }
        public bool Mandatory { get; set; }
        public string MetaInfo { get; set; }
        public double Weight
        {
            get => _weight;
            set
            {
                // Writes are dropped while Locked. For example, with Locked set, assigning 2.5
                // leaves the previous value unchanged.
                if (WeightRecalculation != EWeightRecalculation.Locked)
                {
                    _weight = value;
                }
            }
        }
        public EWeightRecalculation WeightRecalculation { get; set; }
        public List<KeyValuePair<string, ObjectType>> ListData { get; }

        /// <summary>
        /// Indexes all children regardless of type, unlike GetChapter and GetDemand.
        /// </summary>
        public ObjectType this[int anIndex]
        {
            get => ListData[anIndex].Value;
        }

        public int Count
        {
            get => ListData.Count;
        }

        /// <summary>
        /// Counts only PTChapter children and skips other types. For example, children [Demand,
        /// Chapter, Demand, Chapter] with index 1 return the second chapter. A negative index, or
        /// one at or past the chapter count, returns null.
        /// </summary>
        public PTChapter GetChapter(int anIndex)
        {
            var i = -1;
            foreach (var kvp in ListData)
            {
                if (kvp.Value is PTChapter chapter)
                {
                    i++;
                    if (i == anIndex)
                    {
                        return chapter;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the same counting as GetChapter, but for PTDemand children; it returns null when no
        /// demand has that position.
        /// </summary>
        public PTDemand GetDemand(int anIndex)
        {
            var i = -1;
            foreach (var kvp in ListData)
            {
                if (kvp.Value is PTDemand demand)
                {
                    i++;
                    if (i == anIndex)
                    {
                        return demand;
                    }
                }
            }
            return null;
        }
    }
}
