/*
 * Maps the program's image format and language choices onto System.Drawing and Language values,
 * with a fallback for anything unmatched.
 */
using System.Drawing.Imaging;

namespace Brirelio.Elm.Viewgen.Shared
{
    public class OptionsUtils
    {
        public static ImageFormat ConvertFromImgFormat(ImgFormat imgFormat)
        {
            switch (imgFormat)
            {
                case ImgFormat.BMP: return ImageFormat.Bmp;
                case ImgFormat.EMF: return ImageFormat.Emf;
                case ImgFormat.EXIF: return ImageFormat.Exif;
                case ImgFormat.GIF: return ImageFormat.Gif;
                case ImgFormat.PNG: return ImageFormat.Png;
                case ImgFormat.TIFF: return ImageFormat.Tiff;
                case ImgFormat.WMF: return ImageFormat.Wmf;
                // Any other ImgFormat value becomes Jpeg.
                default: return ImageFormat.Jpeg;
            }
        }

        public static Language ConvertFromString(string language)
        {
            // Compares with the enum names, ignoring case under the current culture, e.g. "fr"
            // gives FR; a null argument throws NullReferenceException.
            if (language.Equals(Language.DE.ToString(), System.StringComparison.CurrentCultureIgnoreCase))
            {
                return Language.DE;
            }
            else if (language.Equals(Language.FR.ToString(), System.StringComparison.CurrentCultureIgnoreCase))
            {
                return Language.FR;
            }
            else if (language.Equals(Language.IT.ToString(), System.StringComparison.CurrentCultureIgnoreCase))
            {
                return Language.IT;
            }
            // Unrecognised text, e.g. "EN", falls back to DE.
            return Language.DE;
        }
    }
}
