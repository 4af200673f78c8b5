/*
 * Defines the base for models that hold a list of other models, plus a collection view that
 * exposes its deferred-refresh state. PTListModelBase keeps its items in ListData and serves them
 * through an indexer, Count and enumeration. Each derived list can therefore be read like the
 * collection it wraps while still carrying the shared model fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Data;
using DrabeTia.Core.Interfaces;

namespace DrabeTia.Core.Models
{
    public class PTListCollectionView : ListCollectionView
    {
        /// <summary>
        /// Re-exposes the protected deferred-refresh flag of the base view as a public property.
        /// </summary>
        public bool IsRefreshDeferred => base.IsRefreshDeferred;

        public PTListCollectionView(IList aList)
            : base(aList)
        {
            
        }
    }

    /// <summary>
    /// Lists are models containing other models. A list can be marked as mandatory.
    /// </summary>
    public abstract class PTListModelBase<ObjectType> : IPTListModel, IPModelBaseSetWeight, IEnumerable<ObjectType> where ObjectType : IPTModelBase
    {
        #region IPTModelBase implementation
        public EPTTypes                Type         { get; }
        public int                     PTUniqueID   { get; }
        public string                  Title        { get; set; }
        public double                  Weight       { get; set; }
        public EWeightType             WeightType   { get; set; }
        public bool                    WeightIsLocked { get; set; }
        public bool                    IsMandatory  { get; set; }
        public bool                    IsApplicable { get; set; } = true;
        public bool                    IsPartOfRFQ  { get; set; } = true;
        public List<IMetaInfo>         MetaInfo     { get; } = new List<IMetaInfo>();
        #endregion

        public List<ObjectType> ListData { get; }

        /// <summary>
        /// Forwards to the virtual indexer, so an override in a derived list also applies through
        /// the interface, and the type constraint guarantees that the cast succeeds.
        /// </summary>
        IPTModelBase IPTListModel.this[int index] => (IPTModelBase) this[index];

        public virtual ObjectType this[int anIndex] => ListData[anIndex];
        public int Count => ListData.Count;
        
        private protected PTListModelBase(EPTTypes aType, int aUniqueID)
        {
            Type         = aType;
            PTUniqueID   = aUniqueID;
            IsMandatory  = false;
            // Weight starts as NaN rather than 0, so an unassigned weight can be told apart from a
            // weight of zero.
            Weight       = double.NaN;
            WeightType   = EWeightType.Automatic;
            WeightIsLocked = false;
            ListData     = new List<ObjectType>();
        }

        public IEnumerator<ObjectType> GetEnumerator()
        {
            return ListData.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

}
