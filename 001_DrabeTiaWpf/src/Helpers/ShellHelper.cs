/*
 * Opens URLs with the system shell, either directly through NavigateToUrl or from XAML through
 * NavigateToUrlCommand, which turns its string parameter into a Uri first.
 */
using DrabeTia.Core.Helpers;
using System;
using System.Diagnostics;
using System.Windows.Input;

namespace DrabeTia.Wpf.Helpers
{
    public sealed class ShellHelper : IShellHelper
    {
        #region Construction

        public ShellHelper()
        {
            NavigateToUrlCommand = new RelayCommand<string>(NavigateToUrlAction);
        }

        #endregion

        #region Properties

        public ICommand NavigateToUrlCommand
        {
            get;
        }

        #endregion

        #region IShellHelper

        public void NavigateToUrl(Uri aUrl)
        {
            if (aUrl != null)
            {
                // UseShellExecute lets the shell choose the default handler, and AbsoluteUri
                // throws for a relative Uri.
                ProcessStartInfo procStartInfo = new ProcessStartInfo(aUrl.AbsoluteUri) { UseShellExecute = true };
                Process.Start(procStartInfo);
            }
        }

        #endregion

        #region Internal Methods

        private void NavigateToUrlAction(string aUrl)
        {
            // A null or malformed string throws in the Uri constructor before NavigateToUrl's null
            // check is reached.
            NavigateToUrl(new Uri(aUrl));
        }

        #endregion
    }
}
