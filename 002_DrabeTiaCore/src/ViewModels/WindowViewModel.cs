/*
 * Base for window view models: it holds the root, the window's position, size and maximized state,
 * and a Dialogs collection for the window's open dialogs. ShowDialog and both CloseDialog
 * overloads validate their argument through AssertHelpers.Ensure and return early when that check
 * reports false. Closing returns the dialog's DialogResult, and the overload that takes a result
 * stores it first. The start window copies these geometry properties into the main window it
 * opens.
 */
using System;
using System.Collections.ObjectModel;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Interfaces;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Managers;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.ViewModels.Dialogs;
using DrabeTia.Core.ViewModels.Forms;
using DrabeTia.Core.ViewModels.Forms.Commands;

namespace DrabeTia.Core.ViewModels;

public class WindowViewModel : ViewModelBase, IGetRoot
{
	private readonly IRoot _root;
	private double _windowLeft;
	private double _windowTop;
	private double _windowWidth;
	private double _windowHeight;
	private bool _isWindowMaximized;

	public ObservableCollection<DialogViewModel> Dialogs { get; } = new ObservableCollection<DialogViewModel>();

	public IRoot Root => _root;

	public double WindowLeft
	{
		get => _windowLeft;
		set => SetProperty(ref _windowLeft, value);
	}

	public double WindowTop
	{
		get => _windowTop;
		set => SetProperty(ref _windowTop, value);
	}

	public double WindowWidth
	{
		get => _windowWidth;
		set => SetProperty(ref _windowWidth, value);
	}

	public double WindowHeight
	{
		get => _windowHeight;
		set => SetProperty(ref _windowHeight, value);
	}

	public bool IsWindowMaximized
	{
		get => _isWindowMaximized;
		set => SetProperty(ref _isWindowMaximized, value);
	}

	public WindowViewModel(IRoot aRoot)
	{
		_root = aRoot;

		Dialogs.CollectionChanged += (aSender, anEvent) =>
		{
			ViewModelHelpers.OnChildrenChangedHandler(this, aSender, anEvent);
		};
	}

	public override IRoot GetRoot()
	{
		// Falls back to the base lookup when no root was given.
		return Root ?? base.GetRoot();
	}

	public void ShowDialog(DialogViewModel aDialog)
	{
		// When Ensure returns false, the dialog is not added.
		if (!AssertHelpers.Ensure<ArgumentNullException>(this, aDialog != null, LocStrings.Exception_NullReference))
		{
			return;
		}

		Dialogs.Add(aDialog);
	}

	public object? CloseDialog(DialogViewModel aDialog)
	{
		if (!AssertHelpers.Ensure<ArgumentNullException>(this, aDialog != null, LocStrings.Exception_NullReference))
		{
			return null;
		}

		Dialogs.Remove(aDialog);
		// The result is read after removal, so it is whatever the dialog held at closing time.
		return aDialog.DialogResult;
	}

	public object? CloseDialog(DialogViewModel aDialog, object aDialogResult)
	{
		if (!AssertHelpers.Ensure<ArgumentNullException>(this, aDialog != null, LocStrings.Exception_NullReference))
		{
			return null;
		}

		// The result is stored first so the shared close path returns this value.
		aDialog.DialogResult = aDialogResult;
		return CloseDialog(aDialog);
	}
}
