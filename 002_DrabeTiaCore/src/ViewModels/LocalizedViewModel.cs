using System;
using System.Reflection;
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.Managers.Localization;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.ViewModels
{
/// <summary>
/// Provides base for view models that support runtime language changes.
/// </summary>
    public class LocalizedViewModel : ViewModelBase
    {
        /// <summary>
        /// Cached once so the per-property check on every locale change is a plain type comparison.
        /// </summary>
        private static readonly Type LocStringType = typeof(LocString);
    
        protected override void Dispose(bool shouldDispose)
        {
            // Unsubscribes only on explicit disposal; the finalizer path must not touch other
            // managed objects.
            if (shouldDispose)
                LocaleChangedEventManager.RemoveHandler(GetRoot().LanguageManager, OnLocaleChanged);
    
            base.Dispose(shouldDispose);
        }
    
        protected override void OnAddedToWindow()
        {
            base.OnAddedToWindow();
            // Subscribed only while attached to a window, because GetRoot() walks the parent chain
            // and needs a parent.
            LocaleChangedEventManager.AddHandler(GetRoot().LanguageManager, OnLocaleChanged);
        }
        
        protected override void OnRemovingFromWindow()
        {
            // Removed before the base call, which raises RemovingFromWindow and may detach
            // children, while the root is still reachable.
            LocaleChangedEventManager.RemoveHandler(GetRoot().LanguageManager, OnLocaleChanged);
            base.OnRemovingFromWindow();
        }
        
        protected virtual void OnLocaleChanged(object aSender, EventArgs someArgs)
        {
            // autonotify all the localizable properties
            // this is to support binding localized strings to constructs such as string.Format() or anything else
            // that transforms it into a new string object and breaks the reference

            var props = this.GetType().GetProperties();
            foreach (PropertyInfo pi in props)
            {
                // Only properties declared exactly as LocString are re-notified; derived or
                // wrapped types are skipped.
                if (pi.PropertyType == LocStringType)
                    NotifyPropertyChanged(pi.Name);
            }
        }
    }
}
