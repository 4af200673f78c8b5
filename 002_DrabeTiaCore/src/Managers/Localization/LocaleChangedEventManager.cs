/*
 * Lets listeners subscribe to an ILanguageManager's LocaleChangedEvent through WPF's
 * WeakEventManager, so a subscription does not keep the listener alive. AddHandler and
 * RemoveHandler check their arguments and forward to this thread's manager instance, which is
 * created on first use. WPF calls StartListening when a source gets its first handler and
 * StopListening when none remain, hooking OnLocaleChanged to the source's event. Each time the
 * event fires, it is handed to DeliverEvent, which calls the handlers registered for that source.
 */
using System.Windows;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;

namespace DrabeTia.Core.Managers.Localization
{
    public sealed class LocaleChangedEventManager : WeakEventManager
    {
        #region Add/Remove Handler (thread-safe management)
        public static void AddHandler(ILanguageManager aSource, System.EventHandler aHandler)
        {
            // A null source or handler throws an ArgumentNullException built by the root's
            // exception factory with a localized message.
            if(aSource==null || aHandler==null) throw Root.Instance.ExceptionFactory.CreateException<System.ArgumentNullException>(LocStrings.Exception_InvalidArgument);
            CurrentManager.ProtectedAddHandler(aSource, aHandler);
        }
        public static void RemoveHandler(ILanguageManager aSource, System.EventHandler aHandler)
        {
            if(aSource==null || aHandler==null) throw Root.Instance.ExceptionFactory.CreateException<System.ArgumentNullException>(LocStrings.Exception_InvalidArgument);
            CurrentManager.ProtectedRemoveHandler(aSource, aHandler);
        }
        //----------------------------------------------------------------------------------
        private static LocaleChangedEventManager CurrentManager // Gets the manager for the current thread. If no manager is set, creates one and sets it for this thread.
        {
            get 
            { 
                System.Type managerType = typeof(LocaleChangedEventManager);
                // GetCurrentManager returns null until SetCurrentManager has stored an instance
                // for this type. The first access therefore creates and registers one, and later
                // accesses reuse it.
                var manager = (LocaleChangedEventManager)GetCurrentManager(managerType);
                if(manager == null)
                {
                    manager = new LocaleChangedEventManager();
                    SetCurrentManager(managerType, manager);
                }

                return manager;
            }
        }
        #endregion Add/Remove Handler
        
        
        #region Overrides
        protected override ListenerList NewListenerList() { return new ListenerList(); }
        protected override void StartListening(object aSource) { ((ILanguageManager)aSource  ).LocaleChangedEvent += OnLocaleChanged; }
        protected override void StopListening( object aSource) { ((ILanguageManager)aSource  ).LocaleChangedEvent -= OnLocaleChanged; }
        #endregion Overrides
        
        /// <summary>
        /// This is the method on the "listener" that will be invoked, whenever the Source's event ("LocaleChanged") fires.
        /// </summary>
        private void OnLocaleChanged(object aSender, System.EventArgs someArgs)
        {
            DeliverEvent(aSender, someArgs);        // <<= insert actual event data into "deliveries".
        }
    }
}
