/*
 * Base for phrases and phrase groups, holding a title, a readonly flag and a Guid id.
 */
using Newtonsoft.Json;
using DrabeTia.Core.Interfaces;
using System;

namespace DrabeTia.Core.Models
{
    public abstract class PTPhraseModelBase : SoftDeleteBase, IPTPhraseModel
    {
        public string Title { get; set; }

        /// <summary>
        /// The constructor gives each new object a fresh Guid; on JSON load the stored Id then
        /// overwrites it through the private setter.
        /// </summary>
        [JsonPropertyAttribute]
        public Guid Id { get; private set; } = Guid.Empty;

        public bool IsReadonly { get; set; }

        [JsonConstructor]
        public PTPhraseModelBase(string aTitle)
        {
            Title = aTitle;
            Id    = Guid.NewGuid();
        }
    }
}
