/*
 * Builds a fixed list of four profile entries and exposes it as an observable collection. The
 * constructor hooks the collection's change event to ViewModelHelpers.OnChildrenChangedHandler
 * before filling the list, so every added entry passes through that handler. ProfileItemModel only
 * holds an abbreviation, a title and a multi-line details text.
 */
using System;
using System.Collections.ObjectModel;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Models;
using DrabeTia.Core.Types;

namespace DrabeTia.Core.ViewModels.Start;

public class MyProfilesViewModel : LocalizedViewModel
{
	public ObservableCollection<ProfileItemModel> Profiles { get; private set; } = new ObservableCollection<ProfileItemModel>();

	public MyProfilesViewModel()
	{
		// Subscribing before SetupProjects runs means the Clear and all four Add calls raise
		// events that reach the helper.
		Profiles.CollectionChanged += (aSender, anEvent) =>
		{
			ViewModelHelpers.OnChildrenChangedHandler(this, aSender, anEvent);
		};

		SetupProjects();
	}

	private void SetupProjects()
	{
		// Clearing first makes a repeat call replace the list rather than append a second set.
		Profiles.Clear();

		// Detail lines are joined with Environment.NewLine, so the separator follows the running
		// platform.
		Profiles.Add(new ProfileItemModel("PT", "DrabeTia AB",
			$"Alex Sample{Environment.NewLine}DrabeTia AB{Environment.NewLine}Street road 1{Environment.NewLine}123 45 City{Environment.NewLine}alex.sample@mail.example{Environment.NewLine}070-000 00 00"));
		Profiles.Add(new ProfileItemModel("PS", "DrabeTia Space Division", $"Alex Sample{Environment.NewLine}DrabeTia AB{Environment.NewLine}Street road 1{Environment.NewLine}123 45 City{Environment.NewLine}alex.sample@mail.example{Environment.NewLine}070-000 00 00"));
		Profiles.Add(new ProfileItemModel("PW", "DrabeTia Water Division", $"Alex Sample{Environment.NewLine}DrabeTia AB{Environment.NewLine}Street road 1{Environment.NewLine}123 45 City{Environment.NewLine}alex.sample@mail.example{Environment.NewLine}070-000 00 00"));
		Profiles.Add(new ProfileItemModel("PW", "DrabeTia Wind Division", $"Alex Sample{Environment.NewLine}DrabeTia AB{Environment.NewLine}Street road 1{Environment.NewLine}123 45 City{Environment.NewLine}alex.sample@mail.example{Environment.NewLine}070-000 00 00"));
	}
}

/// <summary>
/// Plain holder whose values are set once by the constructor but stay writable afterwards.
/// </summary>
public sealed class ProfileItemModel
{
	public string Abbreviation { get; set; }

	public string Title { get; set; }

	public string Details { get; set; }

	public ProfileItemModel(string anAbbreviation, string aTitle, string someDetails)
	{
		Abbreviation = anAbbreviation;
		Title = aTitle;
		Details = someDetails;
	}
}
