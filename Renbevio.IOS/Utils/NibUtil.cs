/*
 * Keeps a private static map from string keys to UINib instances.
 */
using System.Collections.Generic;
using UIKit;

namespace Renbevio.IOS.Utils
{
    public static class NibUtil
    {

        static readonly IDictionary<string, UINib> _registry =
            new Dictionary<string, UINib>();

    }
}
