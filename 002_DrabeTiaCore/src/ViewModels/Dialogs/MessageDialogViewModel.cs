/*
 * State for a generic message dialog: a localized title and message, an observable argument list
 * for each, and an observable set of buttons. Every addition or removal of a button is passed to
 * ViewModelHelpers.OnChildrenChangedHandler with this dialog as owner, whether the button comes
 * through the constructor, AddButtons or a direct edit of Buttons.
 */
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.ViewModels.Forms.Commands;
using System.Collections.Specialized;
using System.Collections.ObjectModel;

namespace DrabeTia.Core.ViewModels.Dialogs
{
	public class MessageDialogViewModel : DialogViewModel
	{
		private LocString _title;
		private LocString _message;
		private ObservableCollection<object> _titleArgs;
		private ObservableCollection<object> _messageArgs;



		public LocString Title
		{
			get => _title;
			set => SetProperty(ref _title, value);
		}

		public LocString Message
		{
			get => _message;
			set => SetProperty(ref _message, value);
		}

		public ObservableCollection<object> TitleArgs
		{
			get => _titleArgs;
			set => SetProperty(ref _titleArgs, value);
		}

		public ObservableCollection<object> MessageArgs
		{
			get => _messageArgs;
			set => SetProperty(ref _messageArgs, value);
		}

		public ObservableCollection<ButtonCommandModel> Buttons { get; } = new();



		/// <summary>
		/// The parameterized constructor chains to this one, so the handler is already subscribed
		/// before its buttons are added.
		/// </summary>
		public MessageDialogViewModel()
		{
			Buttons.CollectionChanged += OnButtonsChanged;
		}

		// --
		public MessageDialogViewModel(LocString aTitle, LocString aMessage, params ButtonCommandModel[] someButtons) : this()
		{
			Title = aTitle;
			Message = aMessage;

			AddButtons(someButtons);
		}



		public void AddButtons(params ButtonCommandModel[] someButtons)
		{
			foreach (ButtonCommandModel buttonCommandModel in someButtons)
			{
				Buttons.Add(buttonCommandModel);
			}
		}



		private void OnButtonsChanged(object aSender, NotifyCollectionChangedEventArgs anEvent)
		{
			ViewModelHelpers.OnChildrenChangedHandler(this, aSender, anEvent);
		}
	}
}
