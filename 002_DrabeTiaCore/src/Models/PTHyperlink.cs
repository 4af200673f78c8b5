/*
 * Pairs a URI with an optional localized label and renders both as text through the root's
 * rich-text helper.
 */
using System;

namespace DrabeTia.Core.Models
{
    /// <summary>
    /// Links. 
    /// </summary>
    public class PTHyperlink
    {
        private readonly IRoot    _root;
        private readonly LocString _label;
        private readonly Uri       _uri;
        
        public Uri Uri => _uri;

        public PTHyperlink(IRoot aRoot, Uri aUri, LocString aLabel = null)
        {
            _root  = aRoot;
            _uri   = aUri;
            _label = aLabel;
        }

        /// <summary>
        /// The label may be null when none was given, and the helper decides how that case is
        /// formatted.
        /// </summary>
        public override string ToString()
        {
            return _root.RichTextHelper.FormatHyperlink(_uri, _label);
        }
    }
}
