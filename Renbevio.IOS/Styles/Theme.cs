/*
 * Shared style values held as static read-only fields grouped by kind: a clear background, an
 * opaque yellow text color, five font sizes and a 20-point global margin.
 */
namespace Renbevio.IOS.Styles
{
    using UIKit;

    public static class Theme
    {
        public static class BackgroundColor
        {
            public static readonly UIColor Transparent = UIColor.Clear;
        }

        public static class TextColor
        {
            /// <summary>
            /// Components on a 0–255 scale: full red, 200 green, no blue, full alpha.
            /// </summary>
            public static readonly UIColor Yellow = UIColor.FromRGBA(255, 200, 0, 255);
        }

        public static class FontSize
        {
            public static readonly float Pt46 = 46;

            public static readonly float Pt38 = 38;

            public static readonly float Pt36 = 36;

            public static readonly float Pt32 = 32;

            public static readonly float Pt26 = 26;
        }

        public static class Constants
        {
            public static readonly int GlobalMargin = 20;
        }
    }
}
