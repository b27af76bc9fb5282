/*
 * Computes a stability safety factor Ks for a trench in sand, with or without slurry support. The
 * output states stability only when Ks is greater than 1. The output reads the stored Ks, so
 * calculation() runs first.
 */
using System;
using System.Collections.Generic;

namespace Algorithm
{
    public class SlurryWallDepth2 : BasicClass
    {
        public enum CalculationType
        {
            WithoutSlurry,
            WithSlurry
        }
        public CalculationType type = CalculationType.WithSlurry;
        public double density1 = 19.3;
        public double density2 = 11.3;
        public double angle1 = 90;
        public double angle2 = 28;
        public double Ks;
        public override void calculation()
        {
            double rad1 = MathTools.Deg2Rad(angle1);
            double rad2 = MathTools.Deg2Rad(angle2);
            switch (type)
            {
                case CalculationType.WithoutSlurry:
                    Ks = System.Math.Tan(rad2) / System.Math.Tan(rad1);
                    // rad1 within 0.1 of 1.57 (about π/2) forces Ks to 0. At that angle the
                    // tangent in the divisor is very large, so the ratio would be close to zero
                    // anyway.
                    if (System.Math.Abs(rad1 - 1.57) < 0.1)
                    {
                        Ks = 0;
                    }
                    break;
                case CalculationType.WithSlurry:
                    // angle1 is not used here. Defaults: 2 × √(19.3 × 11.3) / 8 ≈ 3.69, multiplied
                    // by the tangent of the converted angle2. Equal densities divide by zero.
                    Ks = 2 * System.Math.Sqrt(density1 * density2) / (density1 - density2) * System.Math.Tan(rad2);

                    break;
            }
        }
        public override List<string> simpleResultOutput()
        {
            List<string> results = new List<string>();
            switch (type)
            {
                case CalculationType.WithoutSlurry:
                    results.Add("在干砂土层中成槽时，");
                    break;
                case CalculationType.WithSlurry:
                    results.Add("当砂层中采用泥浆护壁时，");
                    break;
            }
            results.Add("槽壁稳定的安全系数Ks=" + MathTools.RoundStr(Ks, false));
            // The comparison is strict: Ks of exactly 1 falls into the "≤1" unstable branch.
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
