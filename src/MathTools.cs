/*
 * Supplies the shared rounding, formatting and angle conversions that the calculators use when
 * building output lines. Rounding goes half away from zero to the number of places in the static
 * Decimal, and the string helpers choose between fixed and trimmed digits. The angle helpers
 * convert among decimal degrees, radians and degree-minute-second triples, with every sexagesimal
 * conversion passing through decimal degrees. A few small array and square-root helpers sit
 * alongside.
 */
using System;

namespace Algorithm
{
    public static class MathTools
    {
        /// <summary>
        /// Shared by every caller, so changing it alters the places used by Round, RoundStr,
        /// RoundStrWithSymbol and SimplifyRoundStr at once.
        /// </summary>
        public static int Decimal=3;

        public static double Round(double num)
        {
            // AwayFromZero rounds halves up in magnitude, so at 0 places 2.5 becomes 3 and -2.5
            // becomes -3, not the banker's 2 and -2.
            return Math.Round(num, Decimal, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The parameter hides the static field, so the caller's count of places is used instead.
        /// </summary>
        public static double Round(double num, int Decimal)
        {
            return Math.Round(num, Decimal, MidpointRounding.AwayFromZero);
        }

        public static string RoundStr(double num,bool  isSimplify=false)
        {
            // With isSimplify the digits are trimmed, so 7.5 prints as 7.5, while the fixed format
            // pads it to 7.500 at three places. Both forms follow the current culture's decimal
            // separator.
            if(isSimplify) return SimplifyRoundStr(num);
            else return num.ToString("f" + Decimal);
        }

        public static string RoundStrWithSymbol(double num)
        {
            // Only positive numbers get a plus sign; zero prints unsigned and negatives keep their
            // own minus.
            if (num > 0) return "+"+num.ToString("f" + Decimal);
            else return num.ToString("f" + Decimal);
        }
        public static string SimplifyRoundStr(double num)
        {
            return Math.Round(num,Decimal,MidpointRounding.AwayFromZero).ToString();
        }
        /// <summary>
        /// 度转为弧度
        /// </summary>
        /// <param name="deg"></param>
        /// <returns></returns>
        public static double Deg2Rad(double deg)
        {
            return deg * Math.PI / 180.0;
        }
        public static string Deg2RadStr(double deg, bool isSimplify = false)
        {
            if(isSimplify) return SimplifyRoundStr(Deg2Rad(deg));
            else return RoundStr(Deg2Rad(deg));
        }

        /// <summary>
        /// 60分制角度转为弧度
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        public static double Deg2Rad(double a, double b, double c)
        {
            double deg=Sexagesimal2Decimal(a,b,c);
            return Deg2Rad(deg);
        }
        public static string Deg2RadStr(double a, double b, double c, bool isSimplify=false)
        {
            double deg = Sexagesimal2Decimal(a, b, c);
            return Deg2RadStr(deg, isSimplify);
        }

        /// <summary>
        /// 弧度转度
        /// </summary>
        /// <param name="rad"></param>
        /// <returns></returns>
        public static double Rad2Deg(double rad)
        {
            return rad*180.0/Math.PI;
        }
        public static string Rad2DegStr(double rad, bool isSimplify = false)
        {
            if(isSimplify) return SimplifyRoundStr(Rad2Deg(rad)); 
            else return RoundStr(Rad2Deg(rad),false);
        }
        /// <summary>
        /// 弧度转为60分制形式（几度几分几秒）
        /// </summary>
        /// <param name="rad"></param>
        /// <returns></returns>
        public static int[] Rad2SexagesimalDeg(double rad)
        {
            return Decimal2Sexagesimal(Rad2Deg(rad));
        }
        public static string Rad2SexagesimalDegStr(double rad)
        {
            return Decimal2SexagesimalStr(Rad2Deg(rad));
        }

        /// <summary>
        /// 60分制的值转为数值形式
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        public static double Sexagesimal2Decimal(double a,double b,double c)
        {
            // A negative a marks the angle negative and leaves b and c as passed. With a zero a,
            // the first nonzero of b and c decides the sign and the later parts are made
            // non-negative, and a positive a makes b and c non-negative. So (-1, 30, 0) gives -1.5
            // and (0, -30, 0) gives -0.5.
            bool isMinus=false;
            if (a < 0)
            {
                a = -a;
                isMinus = true;
            }
            else if (a == 0)
            {
                if (b < 0)
                {
                    isMinus = true;
                    b = -b;
                    c = Math.Abs(c);
                }
                else if (b == 0)
                {
                    if (c < 0)
                    {
                        isMinus = true;
                        c = -c;
                    }
                }
                else
                {
                    c = Math.Abs(c);
                }
            }
            else
            {
                b = Math.Abs(b);
                c = Math.Abs(c);
            }
            if(isMinus) return -(a + b / 60+c / 3600);
            else return a + b / 60 +c / 3600;
        }
        public static string Sexagesimal2DecimalStr(double a, double b, double c,bool isSimplify=false)
        {
            if (isSimplify) return SimplifyRoundStr(Sexagesimal2Decimal(a, b, c));
            else return RoundStr(Sexagesimal2Decimal(a, b, c));
        }

        /// <summary>
        /// 60分制角度转为弧度
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        public static double Sexagesimal2Rad(double a, double b, double c)
        {
            return Deg2Rad(Sexagesimal2Decimal(a,b,c));
        }

        /// <summary>
        /// 数值转为60分制的角度值,如1.1转为1°6′0″
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int[] Decimal2Sexagesimal(double value)
        {
            bool isValueMius = false;
            if (value < 0) { isValueMius = true;value = -value; };

            int[] res = new int[3];
            // Degrees and minutes are floored and only seconds are rounded. For 0.99999 that gives
            // 59 minutes and round(59.964) = 60 seconds, and the carries below turn the result
            // into 1°0′0″.
            res[0] = (int)Math.Floor(value);
            res[1] = (int)Math.Floor((value - res[0])*60);
            res[2] = (int)Math.Round((((value - res[0]) * 60) - res[1]) * 60, MidpointRounding.AwayFromZero);
            if (res[2] == 60)
            {
                res[1]++;
                res[2] = 0;
            }
            if (res[1] == 60)
            {
                res[0]++;
                res[1] = 0;
            }
            // The minus sign goes on the first nonzero part, so -0.5 becomes 0, -30, 0.
            if(isValueMius)
            {
                if (res[0] != 0) res[0] *= -1;
                else if (res[1] != 0) res[1] *= -1;
                else res[2] *= -1;
            }
            return res;
        }
        public static string Decimal2SexagesimalStr(double value)
        {
            int[] a=Decimal2Sexagesimal(value);
            return a[0]+"°"+a[1]+"′"+a[2]+"″";
        }

        /// <summary>
        /// 数组元素相加
        /// </summary>
        /// <param name="nums"></param>
        /// <returns></returns>
        public static double Sum(double[] nums)
        {
            // An empty array sums to 0.
            double sum = 0.0;
            foreach (double num in nums)
            {
                sum += num;
            }
            return sum;
        }
        public static double SqrtSumOfSquares(double x, double y)
        {
            return Math.Sqrt(x * x + y * y);
        }
        public static double SqrtDifferenceOfSquares(double x, double y)
        {
            // When |y| exceeds |x|, Math.Sqrt receives a negative argument and returns NaN.
            return Math.Sqrt(x * x - y * y);
        }

        public static string FractionStr(double num)
        {
            // The cast truncates toward zero, so 3.9 gives 1/3.
            int inum = (int)num;
            return "1/" + inum;
        }
    }
}
