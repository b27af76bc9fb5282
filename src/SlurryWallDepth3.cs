/*
 * Computes a slurry-wall safety factor Ks after taking 10 off each unit weight, for a high
 * groundwater table. It offers a short and a longer explanatory result, both judged against 1.
 */
using System;
using System.Collections.Generic;

namespace Algorithm
{
    public class SlurryWallDepth3 : BasicClass
    {
        public double density1 = 19.3;
        public double density2 = 11.3;
        public double angle = 28;
        public double Ks;
        public override void calculation()
        {
            double rad = MathTools.Deg2Rad(angle);
            // Each density is reduced by 10 before use: defaults give 9.3 and 1.3.
            double d1 = density1 - 10;
            double d2 = density2 - 10;
            // Defaults: 2 × √(9.3 × 1.3) / 8 ≈ 0.869, multiplied by the tangent of the converted
            // angle. If only one reduced density is negative, the square root returns NaN.
            Ks = 2 * System.Math.Sqrt(d1 * d2) / (d1 - d2) * System.Math.Tan(rad);
        }
        public override List<string> simpleResultOutput()
        {
            List<string> results = new List<string>();
            results.Add("槽壁稳定的安全系数Ks=" + MathTools.RoundStr(Ks, false));
            if(Ks > 1)
            {
                results.Add(">1，槽壁能保持稳定");
            }
            else
            {
                results.Add("≤1，槽壁不能保持稳定");
            }
            return results;
        }
        /// <summary>
        /// This repeats the stability test of simpleResultOutput() and adds two lines explaining
        /// the groundwater case before the result.
        /// </summary>
        public override List<string> resultOutput()
        {
            List<string> results = new List<string>();
            results.Add("成槽施工过程中，如果遇到地下水位较高时，");
            results.Add("泥浆对槽壁的作用力必须平衡土的侧压力和地下水压之和");
            results.Add("槽壁稳定的安全系数Ks=" + MathTools.RoundStr(Ks, false));
            if (Ks > 1)
            {
                results.Add(">1，槽壁能保持稳定");
            }
            else
            {
                results.Add("≤1，槽壁不能保持稳定");
            }
            return results;
        }
    }
}
