/*
 * Models a mutable 2D point or vector of doubles with static and instance helpers for distance,
 * rotation, midpoint and normalisation, plus value-returning arithmetic operators. Equality comes
 * in two forms: exact componentwise comparison through the operators and Equals, and
 * tolerance-based comparison through IsEqual.
 */
using System;

namespace WELRODEX
{
    public struct CSPoint2D
    {
        public double x;
        public double y;
        public CSPoint2D(double x, double y)
        { this.x = x; this.y = y; }
        static public double Distance(CSPoint2D a, CSPoint2D b)
        { double dx = a.x - b.x, dy = a.y - b.y; return Math.Sqrt(dx * dx + dy * dy); }
        static public double DistanceSqr(CSPoint2D a, CSPoint2D b)
        { double dx = a.x - b.x, dy = a.y - b.y; return dx * dx + dy * dy; }

        /// <summary>
        /// Rotates about the origin counterclockwise by an angle in radians, since Math.Sin and
        /// Math.Cos take radians; for example, (1,0) rotated by π/2 gives approximately (0,1).
        /// </summary>
        static public CSPoint2D Rotate(CSPoint2D orig, double angle)
        {
            return new CSPoint2D
            {
                x = orig.x * Math.Cos(angle) - orig.y * Math.Sin(angle),
                y = orig.x * Math.Sin(angle) + orig.y * Math.Cos(angle)
            };
        }
        static public CSPoint2D MidPoint(CSPoint2D a, CSPoint2D b)
        { return new CSPoint2D((a.x + b.x) / 2, (a.y + b.y) / 2); }
        /// <summary>
        /// Treats points as equal when their squared distance is below 1e-10, meaning a distance
        /// under 1e-5; for example, (0,0) and (0.000001,0) match, while the == operator would say
        /// they differ.
        /// </summary>
        static public bool IsEqual(CSPoint2D a, CSPoint2D b)
        { CSPoint2D vec = a - b; return vec.x * vec.x + vec.y * vec.y < 0.0000000001; }
        /// <summary>
        /// Rescales this value in place to unit length, so it must be called on a variable and not
        /// on a temporary copy.
        /// </summary>
        public void Normalize()
        {
            var len = this.Length();
            // A zero vector is left at zero so that no division by zero happens.
            if(len == 0)
            {
                this.x = 0;
                this.y = 0;
            }
            else
            {
                this.x /= len;
                this.y /= len;
            }
        }
        public double Length() { return Math.Sqrt(x * x + y * y); }
        public double Distance(CSPoint2D other) { double dx = x - other.x, dy = y - other.y; return Math.Sqrt(dx * dx + dy * dy); }
        public double DistanceSqr(CSPoint2D other) { double dx = x - other.x, dy = y - other.y; return dx * dx + dy * dy; }
        /// <summary>
        /// Each operator builds a new value and leaves both operands unchanged.
        /// </summary>
        static public CSPoint2D operator +(CSPoint2D lhs, CSPoint2D rhs)
        { var ret = new CSPoint2D(lhs.x, lhs.y); ret.x += rhs.x; ret.y += rhs.y; return ret; }
        static public CSPoint2D operator -(CSPoint2D lhs, CSPoint2D rhs)
        { var ret = new CSPoint2D(lhs.x, lhs.y); ret.x -= rhs.x; ret.y -= rhs.y; return ret; }
        static public CSPoint2D operator *(CSPoint2D lhs, double rhs)
        { var ret = new CSPoint2D(lhs.x, lhs.y); ret.x *= rhs; ret.y *= rhs; return ret; }
        static public CSPoint2D operator /(CSPoint2D lhs, double rhs)
        { var ret = new CSPoint2D(lhs.x, lhs.y); ret.x /= rhs; ret.y /= rhs; return ret; }
        static public bool operator !=(CSPoint2D lhs, CSPoint2D rhs)
        { return lhs.x != rhs.x || lhs.y != rhs.y; }
        static public bool operator ==(CSPoint2D lhs, CSPoint2D rhs)
        { return lhs.x == rhs.x && lhs.y == rhs.y; }
        public bool Equals(CSPoint2D p2)
        { return this.x == p2.x && this.y == p2.y; }
        public override bool Equals(object v)
        { return base.Equals(v); }
        public override int GetHashCode()
        { return base.GetHashCode(); }
        /// <summary>
        /// Returns the absolute degree angle of the vector dirA minus dirB, in the range 0 to 180;
        /// for example, (0,1) and (0,0) give atan2(1,0), which is 90.
        /// </summary>
        static public double AngleBetween(CSPoint2D dirA, CSPoint2D dirB)
        {
            return Math.Abs(Math.Atan2(dirA.y - dirB.y, dirA.x - dirB.x) * 180 / Math.PI);
        }
        public bool IsZero() { return this.x == 0 && this.y == 0; }
        public override string ToString() { return "{" + x + "," + y + "}"; }
    }

}
