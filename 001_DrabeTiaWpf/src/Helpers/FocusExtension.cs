/*
 * Lets a view model move keyboard focus by binding a bool attached property. The work happens in
 * the coerce callback: true focuses the element and selects all text in text boxes, and false
 * clears keyboard focus.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace DrabeTia.Wpf.Helpers
{
    public static class FocusExtension
    {
        public static bool GetIsFocused(DependencyObject anObject)
        {
            return (bool)anObject.GetValue(IsFocusedProperty);
        }

        public static void SetIsFocused(DependencyObject anObject, bool aValue)
        {
            anObject.SetValue(IsFocusedProperty, aValue);
        }

        public static readonly DependencyProperty IsFocusedProperty = DependencyProperty.RegisterAttached("IsFocused", typeof(bool), typeof(FocusExtension),
                new UIPropertyMetadata(false, null, OnCoerceValue));

        /// <summary>
        /// Coercion runs on every set, not only on a change, so setting true again focuses the
        /// element again. The target must be a UIElement, or the cast throws.
        /// </summary>
        private static object OnCoerceValue(DependencyObject aDependencyObject, object aBaseValue)
        {
            UIElement uie = (UIElement)aDependencyObject;
            bool value = (bool)aBaseValue;

            if (value)
            {
                uie.Focus();

                if (uie is TextBoxBase textBox)
                {
                    textBox.SelectAll();
                }
            }
            else if (uie.IsFocused)
            {
                Keyboard.ClearFocus();
            }
            return value;
        }
    }
}
