// Stand-in for Xamarin.iOS CoreAnimation: only the members Renbevio's iOS code uses; the device and its screen are simulated.
using System;
using CoreGraphics;
using Foundation;

namespace CoreAnimation
{
    /// <summary>
    /// A view's layer: its drawing settings are kept as set; nothing is drawn.
    /// </summary>
    public class CALayer : NSObject
    {
        public nfloat CornerRadius { get; set; }

        public nfloat BorderWidth { get; set; }

        public CGColor BorderColor { get; set; }

        public bool MasksToBounds { get; set; }

        public CATransform3D Transform { get; set; } = CATransform3D.Identity;

        public CGColor ShadowColor { get; set; }

        public CGSize ShadowOffset { get; set; } = new CGSize(0, -3);

        public float ShadowOpacity { get; set; }

        public nfloat ShadowRadius { get; set; } = 3;
    }

    /// <summary>
    /// A 4 x 4 transform matrix (row-major, as m11..m44).
    /// </summary>
    public struct CATransform3D : IEquatable<CATransform3D>
    {
        public nfloat m11, m12, m13, m14;
        public nfloat m21, m22, m23, m24;
        public nfloat m31, m32, m33, m34;
        public nfloat m41, m42, m43, m44;

        public static readonly CATransform3D Identity = MakeScale(1, 1, 1);

        public static CATransform3D MakeScale(nfloat sx, nfloat sy, nfloat sz)
        {
            return new CATransform3D { m11 = sx, m22 = sy, m33 = sz, m44 = 1 };
        }

        public bool Equals(CATransform3D o)
        {
            return m11 == o.m11 && m12 == o.m12 && m13 == o.m13 && m14 == o.m14
                && m21 == o.m21 && m22 == o.m22 && m23 == o.m23 && m24 == o.m24
                && m31 == o.m31 && m32 == o.m32 && m33 == o.m33 && m34 == o.m34
                && m41 == o.m41 && m42 == o.m42 && m43 == o.m43 && m44 == o.m44;
        }

        public override bool Equals(object obj) => obj is CATransform3D other && Equals(other);

        public override int GetHashCode() => HashCode.Combine(m11, m22, m33, m41, m42, m43);

        public override string ToString() => $"[{m11} {m12} {m13} {m14}; {m21} {m22} {m23} {m24}; {m31} {m32} {m33} {m34}; {m41} {m42} {m43} {m44}]";
    }
}
