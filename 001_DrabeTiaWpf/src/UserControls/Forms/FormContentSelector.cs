/*
 * Maps each form field view model to the user control that renders it, using the exact runtime
 * type, and builds a new data template around that control on each call. The integer, unsigned
 * integer, decimal and double fields all share NumericField, so that control must handle each of
 * these numeric types.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DrabeTia.Core.ViewModels.Forms.Fields;

namespace DrabeTia.Wpf.UserControls.Forms {
    internal class FormContentSelector : DataTemplateSelector {
        /// <summary>
        /// Keys are concrete field types; several keys may point to the same control.
        /// </summary>
        private static readonly Dictionary<Type, Type> templateLookup = new Dictionary<Type, Type>() {
            { typeof(BoolFieldViewModel), typeof(BoolField) },
            { typeof(ComboBoxFieldViewModel), typeof(ComboBoxField) },
            { typeof(DateFieldViewModel), typeof(DateField) },
            { typeof(FileFieldViewModel), typeof(FileField) },
            { typeof(MultiFileFieldViewModel), typeof(MultiFileField) },
            { typeof(HeaderFieldViewModel), typeof(HeaderField) },
            { typeof(RadioButtonFieldViewModel), typeof(RadioButtonField) },
            { typeof(StringFieldViewModel), typeof(StringField) },
            { typeof(IntFieldViewModel), typeof(NumericField) },
            { typeof(UIntFieldViewModel), typeof(NumericField) },
            { typeof(DecimalFieldViewModel), typeof(NumericField) },
            { typeof(DoubleFieldViewModel), typeof(NumericField) }
        };

        /// <summary>
        /// Returns null for any field type without an entry, including subclasses of listed types.
        /// </summary>
        private static Type GetLayoutType(FormFieldViewModel itemModel) {
            return !templateLookup.TryGetValue(itemModel.GetType(), out var templateType)
                ? null
                : templateType;
        }

        public override DataTemplate SelectTemplate(object item, DependencyObject container) {
            // Anything that is not a form field, null included, gets no template from here.
            if (item is not FormFieldViewModel) {
                return null;
            }

            Type templateType = GetLayoutType(item as FormFieldViewModel);
            if(templateType == null) {
                return null;
            }

            // The control becomes the template's root element and takes the field view model as
            // its data context.
            DataTemplate template = new DataTemplate(item.GetType());
            template.VisualTree = new FrameworkElementFactory(templateType);

            return template;
        }
    }
}
