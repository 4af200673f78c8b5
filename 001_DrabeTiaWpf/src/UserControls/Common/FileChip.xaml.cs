/*
 * A user control that shows a file through its Uri dependency property and offers a remove button.
 * A click raises RemoveFile, but the Uri it passes is read from DataContext, not from the Uri
 * property.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Common
{
    /// <summary>
    /// Interaction logic for FileChip.xaml
    /// </summary>
    public partial class FileChip : UserControl
    {

        public Uri Uri
        {
            get { return (Uri)GetValue(UriProperty); }
            set { SetValue(UriProperty, value); }
        }

        public static readonly DependencyProperty UriProperty =
            DependencyProperty.Register("Uri", typeof(Uri), typeof(FileChip), new UIPropertyMetadata(null));
        public event RemoveFileEventHandler RemoveFile;

        public FileChip()
        {
            InitializeComponent();
        }

        private void OnRemoveButtonClick(object aSender, RoutedEventArgs someArgs)
        {
            var evArgs = new RemoveFileEventArgs();
            // The as cast gives null instead of throwing when DataContext is not a Uri, so
            // handlers can receive a null FileUri.
            evArgs.FileUri = DataContext as Uri;

            // With no subscribers, the null-conditional call skips raising the event.
            RemoveFile?.Invoke(this, evArgs);
        }
    }

    public class RemoveFileEventArgs : EventArgs
    {
        public Uri FileUri { get; set; }
    }
}
