using DrabeTia.Core.Interfaces;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Types;
using DrabeTia.Core.ViewModels.PTViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DrabeTia.Core.Helpers;

/// <summary>
/// A base implementation of a INotifyPropertyChanged that makes binding much simpler (no extra decorations or attributes required)
/// </summary>
namespace DrabeTia.Core.ViewModels
{
    /// <summary>
    /// A view model that provides changes detection and state saving capabilities
    /// </summary>
    public abstract class ViewModelBase : Disposable, INotifyPropertyChanged, INotifyPropertyChanging, IGetRootRedirector
    {
        /// <summary>
        /// A weak reference, so a child never keeps its parent alive; Parent returns null once the
        /// parent is collected.
        /// </summary>
        private WeakReference<ViewModelBase> _parent = new WeakReference<ViewModelBase>(null);
        
        /// <summary>
        /// The parent of this object - required only for UI-related operations (such as detecting if this object is still active and not disposed)
        /// </summary>
        public ViewModelBase Parent
        {
            get
            {
                _parent.TryGetTarget(out ViewModelBase parentVM);
                return parentVM;
            }
            set
            {
                _parent.TryGetTarget(out ViewModelBase oldValue);

                // Setting the same parent again is a no-op with no notifications.
                if (!Equals(oldValue, value))
                {
                    NotifyPropertyChanging(nameof(Parent));

                    WindowViewModel oldValueWindow = oldValue?.GetWindowViewModel();
                    WindowViewModel newValueWindow = value?.GetWindowViewModel();

                    // Hooks fire only when the owning window actually changes; moving a node
                    // between parents in the same window fires none.
                    bool shouldCallHooks = !Equals(oldValueWindow, newValueWindow);

                    if (oldValue != null)
                    {
                        // Unsubscribes from the old parent so its window events no longer cascade
                        // to this node.
                        oldValue.AddedToWindow -= OnAddedToWindow;
                        oldValue.RemovingFromWindow -= OnRemovingFromWindow;

                        if (shouldCallHooks && oldValueWindow != null)
                            OnRemovingFromWindow();
                    }

                    // The target is set between the two hook calls, so removal runs under the old
                    // parent and addition under the new one.
                    _parent.SetTarget(value);

                    if (value != null)
                    {
                        // Subscribing makes later window attach or detach events on the parent
                        // cascade down to this node.
                        value.AddedToWindow += OnAddedToWindow;
                        value.RemovingFromWindow += OnRemovingFromWindow;

                        if (shouldCallHooks && newValueWindow != null)
                            OnAddedToWindow();
                    }

                    NotifyPropertyChanged(nameof(Parent));
                }
            }
        }

        public WindowViewModel CurrentWindow => GetWindowViewModel();

        public event EventHandler AddedToWindow;
        public event EventHandler RemovingFromWindow;

        /// <summary>
        /// Notify a property is about to change
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Notify a property has changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Retrieve View Model of the application window / window root
        /// </summary>
        /// <returns></returns>
        public WindowViewModel GetWindowViewModel()
        {
            // Includes this instance, so a WindowViewModel returns itself.
            return this.FindAncestor<WindowViewModel>(true);
        }

        /// <summary>
        /// Retrieve the ApplicationViewModel
        /// </summary>
        /// <returns></returns>
        public ApplicationViewModel GetApplicationViewModel()
        {
            return this.FindAncestor<ApplicationViewModel>(true);
        }

        /// <summary>
        /// Retrieves the "root" -> the service container (dependency inject)
        /// </summary>
        /// <returns></returns>
        public virtual IRoot GetRoot()
        {
            // With no parent this returns null; root types must override it.
            return Parent?.GetRoot();
        }

        /// <summary>
        /// Tries to find an ancestor of the specified type in the ancestrial chain
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T FindAncestor<T>(bool shouldEvaluateSelf = true) where T : class
        {
            if (shouldEvaluateSelf && this is T thisT)
                return thisT;

            // traverse the parents looking for ancestor of the expected type
            return Parent?.FindAncestor<T>(true);
        }

        /// <summary>
        /// Ask the parent to invalidate the save state of the project -> the parent -> must be overriden if needed / no particular reason to persist the save state
        /// </summary>
        public virtual void InvalidateSaveState()
        {
            // Bubbles up until an ancestor overrides it; a detached node does nothing.
            Parent?.InvalidateSaveState();
        }

        /// <summary>
        /// Used when copy-pasting the object
        /// </summary>
        /// <returns>An object that has method ApplyClipboardData implemented (only that type would know how to repaste the source)</returns>
        public virtual object GetClipboardData()
        {
            throw AssertHelpers.CreateException<NotImplementedException>(this, LocStrings.Exception_NotImplemented);
        }

        /// <summary>
        /// Used when pasting the copied data from a clipboard
        /// </summary>
        /// <param name="someData">clipboard contents -> always created by the same type of object</param>
        public virtual void ApplyClipboardData(object someData)
        {
            throw AssertHelpers.CreateException<NotImplementedException>(this, LocStrings.Exception_NotImplemented);
        }

        /// <summary>
        /// Overridable method for handled add to the window
        /// </summary>
        protected virtual void OnAddedToWindow()
        {
            AddedToWindow?.Invoke(this, null);
        }

        /// <summary>
        /// Overridable method for handling remove from the window
        /// </summary>
        protected virtual void OnRemovingFromWindow()
        {
            RemovingFromWindow?.Invoke(this, null);
        }

        /// <summary>
        /// Sets a value of a field with change notification
        /// Read more: https://msdn.microsoft.com/en-us/library/office/hh640170.aspx
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="aField"></param>
        /// <param name="aNewValue"></param>
        /// <param name="aPropertyName"></param>
        protected virtual bool SetProperty<T>(ref T aField, T aNewValue, [CallerMemberName] string aPropertyName = null)
        {
            if (!EqualityComparer<T>.Default.Equals(aField, aNewValue))
            {
                aField = aNewValue;
                NotifyPropertyChanged(aPropertyName);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Sets a value of a field with change notification
        /// Read more: https://msdn.microsoft.com/en-us/library/office/hh640170.aspx
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="aField"></param>
        /// <param name="aNewValue"></param>
        /// <param name="aPropertyName"></param>
        protected virtual bool SetProperty<T>(ref T aField, T aNewValue, bool shouldInvalidateSaveState, [CallerMemberName] string aPropertyName = null)
        {
            if (!EqualityComparer<T>.Default.Equals(aField, aNewValue))
            {
                aField = aNewValue;
                InvokePropertyChanged(shouldInvalidateSaveState, aPropertyName);

                return true;
            }

            return false;
        }

        protected virtual bool SetProperty<T>(ref T field, T newValue, Action<T, T> OnChanged, [CallerMemberName] string propertyName = null)
        {
            if (!EqualityComparer<T>.Default.Equals(field, newValue))
            {
                // With no callback the field is simply assigned.
                if (OnChanged is null)
                {
                    field = newValue;
                }
                else
                {
                    T oldValue = field;
                    field = newValue;
                    // The callback runs before the property notification, so listeners see the
                    // side effects already applied.
                    OnChanged(oldValue, newValue);
                }

                NotifyPropertyChanged(propertyName);

                return true;
            }

            return false;
        }

        protected void NotifyPropertyChanging([CallerMemberName] string aPropertyName = null)
        {
            PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(aPropertyName));
        }

        [Obsolete("Use InvokePropertyChanged instead. TODO: (PT-1819) this method will be removed")]
        protected void NotifyPropertyChanged([CallerMemberName] string aPropertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(aPropertyName));
        }

        protected void InvokePropertyChanged([CallerMemberName] string aPropertyName = null)
        {
            // This overload always marks the project unsaved.
            InvokePropertyChanged(true, aPropertyName);
        }

        protected void InvokePropertyChanged(bool shouldInvalidateSaveState, [CallerMemberName] string aPropertyName = null)
        {
            // Raised before invalidation, so listeners fire even if invalidation throws.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(aPropertyName));

            if (shouldInvalidateSaveState)
                InvalidateSaveState();
        }

        /// <summary>
        /// Raises the change notification for the given property from outside of the view model
        /// </summary>
        /// <param name="aPropertyName"></param>
        public void NotifyPropertyChangedTEMP(string aPropertyName)
        {
            NotifyPropertyChanged(aPropertyName);
        }

        private void OnAddedToWindow(object aSender, EventArgs someArgs)
        {
            OnAddedToWindow();
        }

        private void OnRemovingFromWindow(object aSender, EventArgs someArgs)
        {
            OnRemovingFromWindow();
        }
    }
}
