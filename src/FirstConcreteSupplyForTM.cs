/*
 * Computes the first-batch concrete volume V for opening a tremie from a pour depth Hc and a
 * balancing column height h1. Both output methods read the fields that calculation() stores, so it
 * must run first.
 */
using System.Collections.Generic;

namespace Algorithm
{
    public class FirstConcreteSupplyForTM : BasicClass
    {
        public double Hw = 28.6;
        public double density1 = 12;
        public double density2 = 24;
        public double d = 0.3;
        public double A = 3.3912;
        public double HD = 1;
        public double HE = 0.4;
        public double V;
        public double Hc;
        public double h1;
        public override void calculation()
        {
            Hc = HD + HE;
            // h1 scales the water depth by the ratio of the two unit weights: 28.6 × 12 / 24 =
            // 14.3.
            h1 = Hw * density1 / density2;
            // This adds the concrete in a pipe of diameter d to the concrete over area A up to
            // depth Hc. Defaults: 14.3 × π × 0.09 / 4 ≈ 1.011, plus 1.4 × 3.3912 ≈ 4.748, giving V
            // ≈ 5.76 m³.
            V = h1 * System.Math.PI * d * d / 4 + Hc * A;
        }
        public override List<string> simpleResultOutput()
        {
            List<string> results = new List<string>();
            results.Add("开导管首批混凝土用量V");
            results.Add("=h1×πd²/4+Hc×A");
            results.Add("=" + MathTools.RoundStr(V, false) + "m³");
            results.Add("其中，Hc=" + MathTools.RoundStr(Hc, true) + "m");
            results.Add("h1=" + MathTools.RoundStr(h1, true) + "m");
            return results;
        }
        /// <summary>
        /// This uses the same formula lines as simpleResultOutput() but gives longer descriptions
        /// for Hc and h1.
        /// </summary>
        public override List<string> resultOutput()
        {
            List<string> results = new List<string>();
            results.Add("开导管首批混凝土用量V");
            results.Add("=h1×πd²/4+Hc×A");
            results.Add("=" + MathTools.RoundStr(V, false) + "m³");
            results.Add("其中，");
            results.Add("首批混凝土要求浇灌深度Hc=" + MathTools.RoundStr(Hc, true) + "m");
            results.Add("槽孔内混凝土达到Hc时，导管内混凝土柱与导管外水压平衡所需高度h1=" + MathTools.RoundStr(h1, true) + "m");
            return results;
        }
    }
}
