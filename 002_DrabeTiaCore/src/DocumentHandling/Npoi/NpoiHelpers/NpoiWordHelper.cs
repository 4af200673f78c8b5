/*
 * Decides whether a Word paragraph is a heading by following its style's based-on chain in the
 * document's style table. The walk stops when a style name or based-on id contains the heading
 * text from the application settings. FindBasisHeader does the walk recursively with a depth
 * counter, and IsHeader tests its result.
 */
using NPOI.XWPF.UserModel;
using DrabeTia.Core.Helpers;

namespace DrabeTia.Core.DocumentHandling.Npoi.NpoiHelpers
{
    public class NpoiWordHelper
    {
        private XWPFStyles _styles;
        private readonly IRoot _root;
        
        public NpoiWordHelper(ref XWPFDocument aWordDocument, IRoot aRoot)
        {
            _root = aRoot;
            _styles = aWordDocument.GetStyles();
        }
        
        /// <summary>
        /// A null result gives false. Contains is an ordinal, case-sensitive check.
        /// </summary>
        public bool IsHeader(XWPFParagraph aParagraph)
        {
            string header = FindBasisHeader(aParagraph);
            return header != null && header.Contains(_root.ApplicationViewModel.AppSettings.Heading);
        }
        
        /// <summary>
        /// Returns the first matching style name or based-on id. It returns the basis id passed in
        /// when a style has no basis, and null when the style is not found. With the setting
        /// "Heading", a paragraph style "Note" based on "Heading2" returns "Heading2" in the first
        /// call. Each recursion passes the basis id as aBasisStyle, and at the 20th call the walk
        /// stops and returns that style's basis id unchecked.
        /// </summary>
        public string FindBasisHeader(XWPFParagraph aParagraph, string aBasisStyle = null, int aCounter = 0)
        {
            aCounter++; // Avoid endless recursion
            string header = null;
            bool isHeaderStyle = false;
            string name = string.Empty;
            string styleId = aParagraph.Style;
            XWPFStyle style = aBasisStyle == null ? _styles.GetStyle(styleId) : _styles.GetStyle(aBasisStyle);

            if (style != null)
            {
                name = style.Name;
                header = style?.BasisStyleID;
                
                if (name.Contains(_root.ApplicationViewModel.AppSettings.Heading))
                {
                    header = name;
                }
                
                else if (header != null)
                {
                    header = style.BasisStyleID;

                    if (header.Contains(_root.ApplicationViewModel.AppSettings.Heading))
                    {
                        isHeaderStyle = true;
                    }
                    
                    if (!isHeaderStyle && aCounter < 20)
                    {
                        // If the style's name IsTantamount the basis id being followed, the walk
                        // stops and returns the name instead of recursing.
                        if (!name.IsTantamount(aBasisStyle))
                        {
                            header = FindBasisHeader(aParagraph, header, aCounter);
                        }
                        else
                        {
                            header = name;
                        }
                    }
                }
                
                else
                {
                    header = aBasisStyle;
                }
            }
            
            return header;
        }
    }
}
