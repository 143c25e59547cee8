using System.Drawing;

namespace TalsaRia
{
    /// <summary>
    /// Font checks for the elements that the designer displays.
    /// </summary>
    public class CDisplayObject
    {
        /// <summary>
        /// Makes the font usable here: a family that isn't installed is replaced by the generic
        /// sans serif family, and a style that the family lacks falls back to the first of
        /// regular, bold, italic and bold italic that it has.
        /// </summary>
        public static void ValidateFont(CFont Font)
        {
            FontFamily Family = InstalledFamily(Font.FontName);
            if (Family == null)
            {
                Family = FontFamily.GenericSansSerif;
                Font.FontName = Family.Name;
            }
            if (!Family.IsStyleAvailable(Font.FontStyle))
            {
                foreach (FontStyle Style in new FontStyle[] { FontStyle.Regular, FontStyle.Bold, FontStyle.Italic, FontStyle.Bold | FontStyle.Italic })
                {
                    if (Family.IsStyleAvailable(Style))
                    {
                        Font.FontStyle = Style;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Validates the font as above, then reports which styles its family offers.
        /// </summary>
        public static void ValidateFont(CFont Font, out bool canFull, out bool canBold, out bool canItalic, out bool canUnderline, out bool canStrikeOut)
        {
            ValidateFont(Font);
            FontFamily Family = InstalledFamily(Font.FontName);
            canFull = Family.IsStyleAvailable(FontStyle.Regular);
            canBold = Family.IsStyleAvailable(FontStyle.Bold);
            canItalic = Family.IsStyleAvailable(FontStyle.Italic);
            canUnderline = Family.IsStyleAvailable(FontStyle.Underline);
            canStrikeOut = Family.IsStyleAvailable(FontStyle.Strikeout);
        }

        private static FontFamily InstalledFamily(string Name)
        {
            foreach (FontFamily Family in FontFamily.Families)
            {
                if (string.Compare(Family.Name, Name, true) == 0)
                    return Family;
            }
            return null;
        }
    }
}
