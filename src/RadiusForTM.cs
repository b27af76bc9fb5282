using System.Collections.Generic;

namespace Algorithm
{
    public class RadiusForTM : BasicClass
    {
        public double K = 1.45;
        public double J = 0.45;
        public double I = 15;
        public double r;
        public bool isRight = true;
        public override void calculation()
        {
            double i = I / 100;
            // Defaults: 0.85 × 1.45 × 0.45 / 0.15 ≈ 3.70.
            r = 0.85 * K * J / i;
            // Both ends are inclusive, so exactly 2.5 or 4 counts as within range.
            isRight = r >= 2.5 && r <= 4;
        }
        public override List<string> simpleResultOutput()
        {
            List<string> results = new List<string>();
            results.Add("导管的作用半径r");
            results.Add("=0.85KJ/I");
            results.Add("=" + MathTools.RoundStr(r, false) + "m");
            if (!isRight)
            {
                results.Add("导管的作用半径一般在2.5~4m，请核查！");
            }
            return results;
        }
    }
}
