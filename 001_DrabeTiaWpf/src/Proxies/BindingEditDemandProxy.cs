namespace DrabeTia.Wpf.Proxies
{
    using System.Windows;
    using DrabeTia.Core.ViewModels;

    /// <summary>
    /// A proxy used to bind to an <see cref="AttachmentPriceListTabViewModel"/>.
    /// </summary>
    public class BindingEditDemandProxy : Freezable
    {
        /// <summary>
        /// The data property.
        /// </summary>
        public static readonly DependencyProperty DataProperty = DependencyProperty.Register(nameof(Data), typeof(AttachmentPriceListTabViewModel), typeof(BindingEditDemandProxy), new UIPropertyMetadata(null));

        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        public AttachmentPriceListTabViewModel Data
        {
            // Returns null until a binding or setter supplies the view model.
            get { return (AttachmentPriceListTabViewModel)GetValue(DataProperty); }
            // Bindings write DataProperty directly and skip this setter. The proxy is a Freezable
            // so it can pick up a DataContext from resources.
            set { SetValue(DataProperty, value); }
        }

        /// <inheritdoc/>
        protected override Freezable CreateInstanceCore() => new BindingEditDemandProxy();
    }
}
