// Stand-in for SharpVectors' SvgViewbox (not served by NuGet here): only what DrabeTia calls. It
// holds the Source of an SVG image; it is not an SVG renderer and shows nothing.
using System.Windows.Controls;

namespace SharpVectors.Converters
{
    public class SvgViewbox : Viewbox
    {
        public Uri Source { get; set; }
    }
}
