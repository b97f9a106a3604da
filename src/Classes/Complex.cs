/*
 * Complex numbers with double parts, used for arithmetic through overloaded operators. Each
 * operator builds a new value, and mixed forms treat a double as a number with no imaginary part.
 * Abs, Arg and AngleDegrees give the magnitude and the angle. The == and != operators and Comp all
 * compare both parts exactly.
 */
using System;

namespace LoopFilterTool.Classes
{
    public struct Complex
    {
        /// <summary>
        /// The fields are public and mutable, so code holding a copy can change either part
        /// directly.
        /// </summary>
        public double real;
        public double img;

        public Complex(double real, double img)
        {
            this.real = real;
            this.img = img;
        }

        public static Complex operator +(Complex c1, Complex c2)
        {
            return new Complex
            {
                real = c1.real + c2.real,
                img = c1.img + c2.img,
            };
        }

        /// <summary>
        /// The real number only shifts the real part, and the imaginary part is copied unchanged.
        /// </summary>
        public static Complex operator +(double inputReal, Complex c2)
        {
            return new Complex
            {
                real = inputReal + c2.real,
                img = c2.img,
            };
        }

        public static Complex operator +(Complex c2, double inputReal)
        {
            return new Complex
            {
                real = inputReal + c2.real,
                img = c2.img,
            };
        }

        public static Complex operator -(Complex c1, Complex c2)
        {
            return new Complex
            {
                real = c1.real - c2.real,
                img = c1.img - c2.img,
            };
        }
        /// <summary>
        /// Uses (a+bi)(c+di) = (ac-bd)+(ad+bc)i, so (1+2i)(3+4i) gives -5+10i.
        /// </summary>
        public static Complex operator *(Complex c1, Complex c2)
        {
            return new Complex
            {
                real = c1.real * c2.real - c1.img * c2.img,
                img = c1.real * c2.img + c2.real * c1.img,
            };
        }
        public static Complex operator *(double inputReal, Complex c2)
        {
            return new Complex
            {
                real = c2.real * inputReal,
                img = c2.img * inputReal,
            };
        }
        public static Complex operator *(Complex c2, double inputReal)
        {
            return new Complex
            {
                real = c2.real * inputReal,
                img = c2.img * inputReal,
            };
        }
        /// <summary>
        /// Multiplies by the conjugate of c2 and divides by its squared magnitude, so (1+2i)/(1+i)
        /// gives 1.5+0.5i. A zero divisor leaves NaN or infinity from double division rather than
        /// throwing.
        /// </summary>
        public static Complex operator /(Complex c1, Complex c2)
        {
            return new Complex
            {
                real = (c1.real * c2.real + c1.img * c2.img) / (Math.Pow(c2.real, 2) + Math.Pow(c2.img, 2)),
                img = (c1.img * c2.real - c1.real * c2.img) / (Math.Pow(c2.real, 2) + Math.Pow(c2.img, 2))
            };
        }
        public static Complex operator /(Complex c1, double inputReal)
        {
            return new Complex
            {
                real = c1.real / inputReal,
                img = c1.img / inputReal,
            };
        }
        /// <summary>
        /// The comparison is exact, with no tolerance, so values that differ only by rounding are
        /// unequal, and NaN parts never match.
        /// </summary>
        public static bool operator ==(Complex c1, Complex c2)
        {
            if (c1.real == c2.real && c1.img == c2.img)
                return true;
            else return false;
        }
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public static bool operator !=(Complex c1, Complex c2)
        {
            if (c1.real == c2.real && c1.img == c2.img)
                return false;
            else return true;
        }
        


        public static double Abs(Complex c)
        {
            return Math.Sqrt(Math.Pow(c.real, 2) + Math.Pow(c.img, 2));
        }
        /// <summary>
        /// Returns radians in the range -π to π, unlike AngleDegrees, which maps to 0 to 360.
        /// </summary>
        public static double Arg(Complex c)
        {
            return Math.Atan2(c.img, c.real);
        }
        /// <summary>
        /// Purely real inputs return early, which avoids dividing by a zero real part; 0+0i gives
        /// 0.
        /// </summary>
        public static double AngleDegrees(Complex c)
        {
            if (c.img == 0 && c.real < 0)
                return 180.0;
            else if (c.img == 0 && c.real >= 0)
                return 0;
            // Atan gives -90 to 90 degrees, or ±90 when real is 0. A negative real part adds 180
            // for the second and third quadrants. The loop lifts negative results by 360, so -30
            // becomes 330.
            double deg = Math.Atan(c.img / c.real) * 180.0 / Math.PI;
            // For -1+1i, Atan gives -45, and adding 180 yields 135.
            if (c.real < 0)
                deg += 180;
            while (deg < 0 || deg > 360)
            {
                if (deg < 0)
                    deg += 360;
                else if (deg > 360)
                    deg -= 360;
            }

            return deg;
        }
        /// <summary>
        /// Applies the same exact test as ==, one part at a time.
        /// </summary>
        public static bool Comp(Complex c1, Complex c2)
        {
            if (c1.real != c2.real)
                return false;
            else if (c1.img != c2.img)
                return false;
            return true;
        }







    }
}
