/*
 * Computes a drilling speed v from three densities, S, Q and p, and reports it as one advisory
 * line and one result line after calculation() has run.
 */
using System.Collections.Generic;

namespace Algorithm
{
    public class DiggingSpeed : BasicClass
    {
        public double density1 = 1.25;
        public double density2 = 1.45;
        public double density3 = 1.85;
        public double S = 1.9424;
        public double Q = 108;
        public double p = 0.7;
        public double v;
        public override void calculation()
        {
            // Defaults: (1.45 − 1.25) / (0.85 × 1.9424) × 108 × 0.7 ≈ 9.16 m/h. If density3 is 1
            // or S is 0, the divisor is zero.
            v = (density2 - density1) / ((density3 - 1) * S) * Q * p;

        }
        public override List<string> simpleResultOutput()
        {
            List<string> results = new List<string>();
            results.Add("多头钻成槽，应使挖槽速度与砂石泵排量相适应");
            results.Add("钻机钻速v=" + MathTools.RoundStr(v, false) + "m/h");
            return results;
        }
    }
}
