/*
 * Computes the critical trench depth Hcr for wall stability. The mode decides whether the soil
 * weight is used alone or reduced by the slurry weight. The output's heading lines follow the same
 * type value that calculation() used.
 */
using System.Collections.Generic;

namespace Algorithm
{
    public class SlurryWallDepth1 : BasicClass
    {
        public enum CalculationType
        {
            WithoutSlurry,
            WithSlurry
        }
        public CalculationType type = CalculationType.WithSlurry;
        public double Su = 98.5;
        public double q = 0;
        public double density1 = 19.5;
        public double density2 = 11.2;
        public double K0 = 1.5;
        public double angle = 90;
        public double Hcr;
        public override void calculation()
        {
            double rad = MathTools.Deg2Rad(angle);
            switch (type)
            {
                case CalculationType.WithoutSlurry:
                    // Without slurry, the full soil weight density1 × K0 is the divisor. Defaults
                    // give 394 / 29.25 ≈ 13.47, before dividing by the tangent of half the
                    // converted angle.
                    Hcr = (4 * Su - 2 * q) / (density1 * K0) / System.Math.Tan(rad / 2);

                    break;
                case CalculationType.WithSlurry:
                    // With slurry, the net weight (density1 − density2) replaces density1.
                    // Defaults give 394 / (8.3 × 1.5) ≈ 31.65 before the tangent term. Equal
                    // densities make the divisor zero.
                    Hcr = (4 * Su - 2 * q) / ((density1 - density2) * K0) / System.Math.Tan(rad / 2);
                    break;
            }
        }
        public override List<string> simpleResultOutput()
        {
            List<string> results = new List<string>();
            // The wording depends only on type, so changing type after calculation() produces text
            // that does not match the stored Hcr.
            switch (type)
            {
                case CalculationType.WithoutSlurry:
                    results.Add("当槽内无泥浆时，");
                    break;
                case CalculationType.WithSlurry:
                    results.Add("当槽内充满泥浆时，");
                    results.Add("槽壁将受到泥浆的支撑护壁作用");
                    break;
            }
            results.Add("槽壁稳定的临界槽深Hcr=" + MathTools.RoundStr(Hcr, false)+"m");
            return results;
        }
    }
}
