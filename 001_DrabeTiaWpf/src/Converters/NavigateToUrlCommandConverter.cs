/*
 * Finds the navigate-to-URL command for a bound element. It walks up the logical tree until a
 * FrameworkElement's DataContext is a ViewModelBase, then follows that view model's root and shell
 * helper to the command. A null value or a missing link leaves the target unchanged; a value that
 * is not a DependencyObject throws ArgumentException.
 */
using System;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.ViewModels;

namespace DrabeTia.Wpf.Converters
{
	public class NavigateToUrlCommandConverter : IValueConverter
	{
		public object Convert(object aValue, Type aTargetType, object aParameter, System.Globalization.CultureInfo aCulture)
		{
			if(aValue == null)
			{
				return Binding.DoNothing;
			}
			var dependencyObject = aValue as DependencyObject;
			if(dependencyObject == null)
			{
				throw AssertHelpers.CreateException<ArgumentException>(this, Core.Localization.LocStrings.Exception_InvalidArgument);
			}

			return FindViewModelInHierarchy(dependencyObject)?.GetRoot()?.ShellHelper?.NavigateToUrlCommand ?? Binding.DoNothing;
		}

		public object ConvertBack(object aValue, Type aTargetType, object aParameter, System.Globalization.CultureInfo aCulture)
		{
			throw AssertHelpers.CreateException<NotImplementedException>(this, Core.Localization.LocStrings.Exception_NotImplemented);
		}

		private object GetParent(object anObject)
		{
			var frameWorkContentElement = anObject as FrameworkContentElement;
			if (frameWorkContentElement != null)
			{
				return frameWorkContentElement.Parent;
			}
			var frameWorkElement = anObject as FrameworkElement;
			if (frameWorkElement != null)
			{
				return frameWorkElement.Parent;
			}
			return null;
		}

		/// <summary>
		/// Recursive search: the object itself is checked first, then its logical Parent. It stops
		/// at the first ViewModelBase found, or when GetParent returns null at the tree root or for
		/// a non-framework object.
		/// </summary>
		private ViewModelBase FindViewModelInHierarchy(object anObject)
		{
			var candidate = GetViewModelFromObject(anObject);
			if (candidate != null)
			{
				return candidate;
			}
			var parent = GetParent(anObject);
			if (parent != null)
			{
				return FindViewModelInHierarchy(parent);
			}

			return null;
		}

		private ViewModelBase GetViewModelFromObject(object aValue)
		{
			var fe = aValue as FrameworkElement;
			if(fe != null)
			{
				// A FrameworkContentElement is only used to climb the tree and is never read as a
				// DataContext source.
				return fe.DataContext as ViewModelBase;
			}
			
			return null;
		}
	}
}
