using System;
using System.Collections.Generic;

namespace Renbevio.IOS
{
    /// <summary>
    /// The grey levels (0 black to 1 white) of the app's texts: "OnFont" on a light background,
    /// "OffFont" on a dark one.
    /// </summary>
    public class FontColor
    {
        public static readonly FontColor Default = new FontColor
        {
            FontColorList = new Dictionary<string, nfloat> { { "OnFont", 0.0f }, { "OffFont", 1.0f } }
        };

        public Dictionary<string, nfloat> FontColorList { get; set; }
    }
}
