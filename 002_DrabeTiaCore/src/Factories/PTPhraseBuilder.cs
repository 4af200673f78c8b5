/*
 * Creates phrase models, phrase view models and selectable proxies for shall and should phrases.
 * Proxies come from a fixed table keyed by the exact runtime type of a view model, which supplies
 * the proxy class and the item type to give it. CreatePhraseVM rebuilds view models from clipboard
 * models. A single phrase becomes a phrase view model. A group becomes a group model whose
 * children GetPhraseModelByClipboardModel rebuilds recursively with the same item type, and the
 * group is then wrapped. Root is used only to build exceptions for unhandled cases.
 */
using System;
using System.Collections.Generic;
using DrabeTia.Core.Models;
using DrabeTia.Core.Models.Clipboard;
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.ViewModels.Proxies;
using DrabeTia.Core.ViewModels.PTViewModels.Phrases;
using DrabeTia.Core.Types;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Interfaces;
using DrabeTia.Core.Localization;

namespace DrabeTia.Core.Factories
{
    public class PTPhraseBuilder : ISetRoot
    {
        /// <summary>
        /// Pairs the proxy class to instantiate with the item type passed to its constructor.
        /// </summary>
        public struct ProxyFactoryData
        {
            public Type ClassType;
            public PhraseItemType ItemType;

            public ProxyFactoryData(Type aClassType, PhraseItemType aPhraseItemType)
            {
                this.ClassType = aClassType;
                this.ItemType = aPhraseItemType;
            }
        }

        /// <summary>
        /// Set from outside through ISetRoot; read here only when building exceptions.
        /// </summary>
        public IRoot Root { private get; set; }

        public PTPhraseGroupModel InitializeProjectSearchPhrases()
        {
            // Returns a new read-only group on every call.
            return new PTPhraseGroupModel("SearchPhrases_Project_Title")
            {
                IsReadonly = true
            };
        }

        /// <summary>
        /// Keys are exact runtime types, so any type not listed, including a subclass of a listed
        /// one, makes the indexer throw KeyNotFoundException. Both group view models map to the
        /// group proxy class and both phrase view models map to the phrase proxy class.
        /// </summary>
        private static readonly Dictionary<Type, ProxyFactoryData> _proxyMapping = new Dictionary<Type, ProxyFactoryData>()
		{
			{ typeof(PTShallPhraseGroupViewModel), new ProxyFactoryData(typeof(PTSelectablePhraseGroupProxy), PhraseItemType.Shall) },
			{ typeof(PTShouldPhraseGroupViewModel), new ProxyFactoryData(typeof(PTSelectablePhraseGroupProxy), PhraseItemType.Should) },
			{ typeof(PTShallPhraseViewModel), new ProxyFactoryData(typeof(PTSelectablePhraseProxy), PhraseItemType.Shall) },
			{ typeof(PTShouldPhraseViewModel), new ProxyFactoryData(typeof(PTSelectablePhraseProxy), PhraseItemType.Should) }
		};

        /// <summary>
        /// Simple creation of the proxy because it is way too simple to apply in the research view container.
        /// </summary>
        public PTSelectablePhraseProxy CreateSelectablePhraseProxy(PTPhraseViewModelBase aPhraseViewModel)
        {
            var aProxyFactoryData = _proxyMapping[aPhraseViewModel.GetType()];
            // Activator passes two constructor arguments: the mapped item type and null.
            return (PTSelectablePhraseProxy)Activator.CreateInstance(aProxyFactoryData.ClassType, aProxyFactoryData.ItemType, null);
        }

        public PTSelectablePhraseProxy CreateSelectablePhraseProxyIf(PTPhraseViewModelBase aPhraseViewModel, Func<ProxyFactoryData, bool> shouldCreate)
        {
            // The predicate sees the mapping entry, for example to allow only Shall items; on
            // false the method returns null and creates nothing, and on true the lookup is
            // repeated inside CreateSelectablePhraseProxy.
            var proxyFactoryData = _proxyMapping[aPhraseViewModel.GetType()];
            if (shouldCreate(proxyFactoryData))
            {
                return this.CreateSelectablePhraseProxy(aPhraseViewModel);
            }

            return null;

        }

        public PTShallPhraseModel CreateShallPhrase(in string aTitle)
        {
            return new PTShallPhraseModel(aTitle);
        }

        public PTShouldPhraseModel CreateShouldPhrase(in string aTitle)
        {
            return new PTShouldPhraseModel(aTitle);
        }

        public PTShallPhraseGroupModel CreateShallPhraseGroup(in string aTitle)
        {
            return new PTShallPhraseGroupModel(aTitle);
        }

        public PTShouldPhraseGroupModel CreateShouldPhraseGroup(in string aTitle)
        {
            return new PTShouldPhraseGroupModel(aTitle);
        }

        /// <summary>
        /// Creates a ViewModel type by the clipboardmodel
        /// Needed for re population from clipboard
        /// </summary>
        public PTPhraseViewModelBase CreatePhraseVM(PTPhraseClipboardModelBase aClipboardModel, PhraseItemType aPhraseItemType)
        {
            // Only the two clipboard model kinds are handled; anything else, including null,
            // reaches the final throw, which passes a null type when the model is null.
            if (aClipboardModel is PTPhraseClipboardModel aClip)
            {
                if (aPhraseItemType == PhraseItemType.Shall)
                {
                    var aTitle = aClip.Phrase;
                    return new PTShallPhraseViewModel(this.CreateShallPhrase(in aTitle));
                }
                else if (aPhraseItemType == PhraseItemType.Should)
                {
                    var aTitle = aClip.Phrase;
                    return new PTShouldPhraseViewModel(this.CreateShouldPhrase(in aTitle));
                }

                throw AssertHelpers.CreateException<ArgumentException>(Root, LocStrings.Exception_UnhandledCase, aPhraseItemType.GetType());
            }
            else if (aClipboardModel is PTPhraseGroupClipboardModel aClipGroup)
            {
                if (aPhraseItemType == PhraseItemType.Shall)
                {
                    var aTitle = aClipGroup.Title;
                    var aModel = this.CreateShallPhraseGroup(in aTitle);
                    // Children become models rather than view models, and all take the parent's
                    // item type. For example, a Shall group "A" holding phrase "x" and group "B"
                    // with phrase "y" becomes a shall group model A containing shall phrase x and
                    // shall group B, which holds y.
                    foreach (var aClipItem in aClipGroup.Items)
                    {
                        aModel.ListData.Add(this.GetPhraseModelByClipboardModel(aClipItem, aPhraseItemType));
                    }
                    return new PTShallPhraseGroupViewModel(aModel);
                }
                else if (aPhraseItemType == PhraseItemType.Should)
                {
                    var aTitle = aClipGroup.Title;
                    var aModel = this.CreateShouldPhraseGroup(in aTitle);
                    foreach (var aClipItem in aClipGroup.Items)
                    {
                        aModel.ListData.Add(this.GetPhraseModelByClipboardModel(aClipItem, aPhraseItemType));
                    }
                    return new PTShouldPhraseGroupViewModel(aModel);
                }

                throw AssertHelpers.CreateException<ArgumentException>(Root, LocStrings.Exception_UnhandledCase, aPhraseItemType.GetType());
            }

            throw AssertHelpers.CreateException<ArgumentException>(Root, LocStrings.Exception_UnhandledCase, aClipboardModel?.GetType());
        }

        /// <summary>
        /// Creates a simple Model for a child of a clipboard
        /// </summary>
        private PTPhraseModelBase GetPhraseModelByClipboardModel(PTPhraseClipboardModelBase aClipboardItem, PhraseItemType aPhraseItemType)
        {
            // Mirrors CreatePhraseVM but returns bare models so they can be added to a parent
            // group's ListData; the method recurses once per nesting level.
            if (aClipboardItem is PTPhraseClipboardModel aClip)
            {
                PTPhraseModelBase aModel;
                switch (aPhraseItemType)
                {
                    case PhraseItemType.Shall:
                        {
                            var aTitle = aClip.Phrase;
                            aModel = this.CreateShallPhrase(in aTitle);
                        }
                        break;

                    case PhraseItemType.Should:
                        {
                            var aTitle = aClip.Phrase;
                            aModel = this.CreateShouldPhrase(in aTitle);
                        }
                        break;

                    default:
                        throw AssertHelpers.CreateException<ArgumentException>(Root, LocStrings.Exception_UnhandledCase, aPhraseItemType.GetType());
                }

                return aModel;
            }
            else if (aClipboardItem is PTPhraseGroupClipboardModel aClipGroup)
            {
                // Declared as the common base so either group model can be assigned. Children are
                // added only after the switch, so an unhandled item type throws before any child
                // is built.
                PTPhraseGroupModelBase<PTPhraseModelBase> aModel;
                switch (aPhraseItemType)
                {
                    case PhraseItemType.Shall:
                        {
                            var aTitle = aClipGroup.Title;
                            aModel = this.CreateShallPhraseGroup(in aTitle);
                        }
                        break;

                    case PhraseItemType.Should:
                        {
                            var aTitle = aClipGroup.Title;
                            aModel = this.CreateShouldPhraseGroup(in aTitle);
                        }
                        break;

                    default:
                        throw AssertHelpers.CreateException<ArgumentException>(Root, LocStrings.Exception_UnhandledCase, aPhraseItemType.GetType());
                }

                foreach (var aClipItem in aClipGroup.Items)
                {
                    aModel.ListData.Add(this.GetPhraseModelByClipboardModel(aClipItem, aPhraseItemType));
                }
                return aModel;
            }

            throw AssertHelpers.CreateException<ArgumentException>(Root, LocStrings.Exception_UnhandledCase, aClipboardItem?.GetType());
        }
    }
}
