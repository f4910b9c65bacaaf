// Stand-in for Xamarin.iOS CoreGraphics: only the members Renbevio's iOS code uses; the device and its screen are simulated.
using System.Drawing;
using System.Globalization;

namespace System
{
    /// <summary>
    /// The platform's floating point type for sizes and positions, kept as a double. Ints, floats
    /// and doubles convert to it implicitly, it converts to double implicitly and to float by an
    /// explicit cast.
    /// </summary>
#pragma warning disable CS8981 // the platform's own lower-case name
    public readonly struct nfloat : IComparable, IComparable<nfloat>, IEquatable<nfloat>, IFormattable
    {
        /// <summary>
        /// In Xamarin.iOS, nfloat is a 32-bit float on 32-bit devices, but here the value always
        /// keeps double precision, so sums and products are never rounded to float precision.
        /// </summary>
        private readonly double value;

        public nfloat(double value)
        {
            this.value = value;
        }

        public nfloat(float value)
        {
            this.value = value;
        }

        public static implicit operator nfloat(int value) => new nfloat((double)value);

        public static implicit operator nfloat(float value) => new nfloat(value);

        public static implicit operator nfloat(double value) => new nfloat(value);

        public static implicit operator double(nfloat value) => value.value;

        public static explicit operator float(nfloat value) => (float)value.value;

        public static nfloat operator -(nfloat value) => new nfloat(-value.value);

        public static nfloat operator +(nfloat l, nfloat r) => new nfloat(l.value + r.value);

        public static nfloat operator -(nfloat l, nfloat r) => new nfloat(l.value - r.value);

        public static nfloat operator *(nfloat l, nfloat r) => new nfloat(l.value * r.value);

        public static nfloat operator /(nfloat l, nfloat r) => new nfloat(l.value / r.value);

        public static bool operator ==(nfloat l, nfloat r) => l.value == r.value;

        public static bool operator !=(nfloat l, nfloat r) => l.value != r.value;

        public static bool operator <(nfloat l, nfloat r) => l.value < r.value;

        public static bool operator >(nfloat l, nfloat r) => l.value > r.value;

        public static bool operator <=(nfloat l, nfloat r) => l.value <= r.value;

        public static bool operator >=(nfloat l, nfloat r) => l.value >= r.value;

        public int CompareTo(nfloat other) => value.CompareTo(other.value);

        public int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            if (obj is nfloat other)
            {
                return CompareTo(other);
            }

            throw new ArgumentException("Object must be of type nfloat.");
        }

        public bool Equals(nfloat other) => value.Equals(other.value);

        public override bool Equals(object obj) => obj is nfloat other && Equals(other);

        public override int GetHashCode() => value.GetHashCode();

        public override string ToString() => value.ToString(CultureInfo.CurrentCulture);

        public string ToString(string format, IFormatProvider formatProvider) => value.ToString(format, formatProvider);
    }
#pragma warning restore CS8981
}

namespace CoreGraphics
{
    using System;

    public struct CGPoint : IEquatable<CGPoint>
    {
        public CGPoint(nfloat x, nfloat y)
        {
            X = x;
            Y = y;
        }

        public nfloat X { get; set; }

        public nfloat Y { get; set; }

        public static implicit operator CGPoint(PointF point) => new CGPoint(point.X, point.Y);

        public bool Equals(CGPoint other) => X == other.X && Y == other.Y;

        public override bool Equals(object obj) => obj is CGPoint other && Equals(other);

        public override int GetHashCode() => HashCode.Combine(X, Y);

        public override string ToString() => $"{{X={X}, Y={Y}}}";
    }

    public struct CGSize : IEquatable<CGSize>
    {
        public CGSize(nfloat width, nfloat height)
        {
            Width = width;
            Height = height;
        }

        public nfloat Width { get; set; }

        public nfloat Height { get; set; }

        public bool Equals(CGSize other) => Width == other.Width && Height == other.Height;

        public override bool Equals(object obj) => obj is CGSize other && Equals(other);

        public override int GetHashCode() => HashCode.Combine(Width, Height);

        public override string ToString() => $"{{Width={Width}, Height={Height}}}";
    }

    public struct CGRect : IEquatable<CGRect>
    {
        public static readonly CGRect Empty = default(CGRect);

        public CGRect(nfloat x, nfloat y, nfloat width, nfloat height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public nfloat X { get; set; }

        public nfloat Y { get; set; }

        public nfloat Width { get; set; }

        public nfloat Height { get; set; }

        public CGSize Size
        {
            get => new CGSize(Width, Height);
            set
            {
                Width = value.Width;
                Height = value.Height;
            }
        }

        public nfloat Bottom => Y + Height;

        public static implicit operator CGRect(RectangleF rect) => new CGRect(rect.X, rect.Y, rect.Width, rect.Height);

        public bool Equals(CGRect other) => X == other.X && Y == other.Y && Width == other.Width && Height == other.Height;

        public override bool Equals(object obj) => obj is CGRect other && Equals(other);

        public override int GetHashCode() => HashCode.Combine(X, Y, Width, Height);

        public override string ToString() => $"{{X={X}, Y={Y}, Width={Width}, Height={Height}}}";
    }

    /// <summary>
    /// A colour as red, green, blue and alpha components between 0 and 1.
    /// </summary>
    public class CGColor : IEquatable<CGColor>
    {
        public CGColor(nfloat red, nfloat green, nfloat blue, nfloat alpha)
        {
            Components = new nfloat[] { red, green, blue, alpha };
        }

        public nfloat[] Components { get; }

        public bool Equals(CGColor other)
        {
            if (other == null)
            {
                return false;
            }

            for (var i = 0; i < 4; i++)
            {
                if (Components[i] != other.Components[i])
                {
                    return false;
                }
            }

            return true;
        }

        public override bool Equals(object obj) => Equals(obj as CGColor);

        public override int GetHashCode() => HashCode.Combine(Components[0], Components[1], Components[2], Components[3]);

        public override string ToString() => $"CGColor({Components[0]}, {Components[1]}, {Components[2]}, {Components[3]})";
    }

    /// <summary>
    /// A bitmap; neither its size nor its pixels are simulated.
    /// </summary>
    public class CGImage
    {
    }
}
