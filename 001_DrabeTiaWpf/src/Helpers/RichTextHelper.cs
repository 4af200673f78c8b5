/*
 * Provides a RichText attached property for TextBlock that parses its string as XAML inline markup
 * and replaces the block's inlines. An instance part builds Hyperlink markup for that property.
 * FormatHyperlink needs Init to have supplied the root before it can resolve a localized text.
 */
using DrabeTia.Core;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DrabeTia.Wpf.Helpers
{
    public class RichTextHelper : IRichTextHelper
    {
        #region Fields

        private IRoot _root;

        #endregion

        /// <summary>
        /// The owner type is the declaring type of the static initializer, RichTextHelper.
        /// AffectsArrange makes any change re-arrange the element.
        /// </summary>
        public static DependencyProperty RichTextProperty = DependencyProperty.RegisterAttached("RichText",
                                                                                                 typeof(string),
                                                                                                 System.Reflection.MethodBase.GetCurrentMethod().DeclaringType,
                                                                                                 new FrameworkPropertyMetadata(string.Empty,
                                                                                                                                 FrameworkPropertyMetadataOptions.AffectsArrange,
                                                                                                                                 new PropertyChangedCallback(OnRichTextPropertyChangedHandler)));
        public static string GetRichText(TextBlock aTextBlock)
        {
            // Convert.ToString turns a null value into an empty string.
            return Convert.ToString(aTextBlock.GetValue(RichTextProperty));
        }

        public static void SetRichText(TextBlock aTextBlock, string aValue)
        {
            aTextBlock.SetValue(RichTextProperty, aValue);
        }

        private static void OnRichTextPropertyChangedHandler(object aSender, DependencyPropertyChangedEventArgs someArgs)
        {
            var textBlock = (aSender as TextBlock);
            if (!(aSender is TextBlock))
            {
                throw Root.Instance.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_ObjectOfWrongType);
            }

            SetInlines(textBlock);
        }

        private static void SetInlines(TextBlock aTextBlock)
        {
            string TextBlockValue = GetRichText(aTextBlock);

            // The value is parsed inside a TextBlock with the WPF presentation namespace, so it
            // must be well-formed XAML inline content. A stray "<" or "&" makes XamlReader.Parse
            // throw, and xml:space preserve keeps spaces and line breaks.
            var temporaryTextBlock = XamlReader.Parse("<TextBlock xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" xml:space=\"preserve\">" + TextBlockValue + "</TextBlock>") as TextBlock;

            aTextBlock.Inlines.Clear();
            // ToList snapshots the parsed inlines so that the temporary block's collection is not
            // enumerated while they move into the target.
            aTextBlock.Inlines.AddRange(temporaryTextBlock.Inlines.ToList());
        }

        #region IRichTextHelper

        public void Init(IRoot aRoot)
        {
            _root = aRoot;
        }

        public string FormatHyperlink(Uri aUri, LocString aLocString = null)
        {
            string hyperlinkText = (aLocString != null) ? _root.LanguageManager.Resolve(aLocString) : aUri.OriginalString;

            // Braces are doubled for string.Format. The command comes from the
            // NavigateToUrlCommandConverter resource, which must be reachable from the TextBlock.
            // Both the URI and the text are XML-escaped.
            return string.Format("<Hyperlink Command=\"{{Binding RelativeSource={{RelativeSource AncestorType=TextBlock}},\r\n                Converter={{StaticResource NavigateToUrlCommandConverter}}}}\"\r\n                CommandParameter=\"{0}\">{1}</Hyperlink>",
                                 System.Security.SecurityElement.Escape(aUri.ToString()),
                                 System.Security.SecurityElement.Escape(hyperlinkText));
        }

        #endregion
    }
}
