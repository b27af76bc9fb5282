/*
 * Computes the height hc to lift the tremie funnel from p, the water depth Hw and two unit
 * weights, and flags results under 3 m.
 */
using System.Collections.Generic;

namespace Algorithm
{
    public class ElevateHeightForTM : BasicClass
    {
        public double Hw = 0.5;
        public double density1 = 12;
        public double density2 = 24;
        public double p = 80;
        public double hc;
        public bool isRight = true;
        public override void calculation()
        {
            hc = (p + Hw * density1) / density2;
            // Defaults give (80 + 0.5 × 12) / 24 = 86 / 24 ≈ 3.58, so isRight stays true. Only a
            // result below 3 adds the warning line in the output.
            isRight = hc >= 3;
        }
        public override List<string> simpleResultOutput()
        {
            List<string> results = new List<string>();
            results.Add("导管漏斗需要提升的高度hc");
            results.Add("=(p+Hw×γw)/γc");
            results.Add("=" + MathTools.RoundStr(hc, false) + "m");
            if (!isRight)
            {
                results.Add("一般混凝土柱的高度应比水面至少高出3m，请核查！");
            }
            return results;
        }
    }
}
