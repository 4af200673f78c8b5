using DrabeTia.Core.Helpers;
using DrabeTia.Core.Interfaces;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using System;

namespace DrabeTia.Core.ViewModels.PTViewModels.Phrases
{
	/// <summary>
	/// Base for phrases and phrase groups. Edits write straight to the model and mark the save
	/// state dirty.
	/// </summary>
	public abstract class PTPhraseViewModelBase : SoftDeleteViewModel
	{
		private PTPhraseModelBase _phraseModel;

		protected override ISoftDelete SoftDeleteableModel => _phraseModel;

		public string Title
		{
			get => _phraseModel.Title;
			set
			{
				// The value is sanitized before the comparison, so input that only differs in ways
				// sanitizing removes does not count as a change.
				InputHelpers.SanitizeString(ref value);

				if (!Title.IsTantamount(value))
				{
					_phraseModel.Title = value;
					NotifyPropertyChanged(nameof(Title));
					InvalidateSaveState();
				}
			}
		}

		/// <summary>
		/// Gets or sets whether this document node is readonly.
		/// Readonly implies that it will not be deletable in UI
		/// and that its title will not be editable in UI.
		/// </summary>
		public bool IsReadonly
		{
			get => _phraseModel.IsReadonly;
			set
			{
				if (IsReadonly != value)
				{
					_phraseModel.IsReadonly = value;
					NotifyPropertyChanged(nameof(IsReadonly));
					InvalidateSaveState();
				}
			}
		}

		/// <summary>
		/// Gets a database ID of this phrase.
		/// </summary>
		public Guid Id => _phraseModel.Id;

		protected PTPhraseViewModelBase(PTPhraseModelBase aPhraseModel)
		{
			_phraseModel = aPhraseModel;
		}

		/// <summary>
		/// Gets a data model of this viewmodel.
		/// </summary>
		/// <returns>A model</returns>
		public PTPhraseModelBase GetDataModel() => _phraseModel;

		/// <summary>
		/// Gets a viewmodel's data model, cast to a specified type.
		/// </summary>
		/// <typeparam name="T">A type to cast to</typeparam>
		/// <returns>A data model</returns>
		public virtual T GetDataModel<T>() where T : PTPhraseModelBase
		{
			return (T)GetDataModel();
		}

		/// <summary>
		/// Title is raised again on a locale change, so bindings read it afresh.
		/// </summary>
		protected override void OnLocaleChanged(object aSender, EventArgs someArgs)
		{
			base.OnLocaleChanged(aSender, someArgs);
			NotifyPropertyChanged(nameof(Title));
		}
	}
}
