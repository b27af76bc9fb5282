/*
 * Computes a bar's tensile anchorage length from a base length a·fy/ft·d multiplied by correction
 * factors. The factors cover large diameter, seismic grade, epoxy coating, deflection and cover,
 * and each applied factor is also recorded in coefs. The result is expressed as a rounded multiple
 * of d. Both output methods read multiple, and resultOutput also iterates coefs, which stays null
 * until calculation has run, so calculation must come first.
 */
using System;
using System.Collections.Generic;

namespace Algorithm
{
    public class ReinforementAnchorageLength : BasicClass
    {
        public double d = 24;                          //钢筋直径
        public double la;                               //受拉钢筋的锚固长度
        public EarthquakeType earthquakeType = EarthquakeType.None;//设防烈度

        private SteelBarType m_barType = SteelBarType.HRB335;
        public SteelBarType barType
        {
            get { return m_barType; }
            set
            {
                m_barType = value;
                fy = MaterialTable.getFyOfSteelBar(m_barType);
            }
        }
        public double fy = 300;
        private ConcreteType m_concreteType = ConcreteType.C25;
        public ConcreteType concreteType
        {
            get { return m_concreteType; }
            set
            {
                m_concreteType = value;
                ft = MaterialTable.getFtOfConcrete(m_concreteType);
            }
        }
        public double ft = 1.27;
        public bool isEpoxyResin = false;              //带环氧树脂涂层
        public bool isDeflected = false;               //钢筋弯折处存在压力
        public bool isCSmall = false;                  //钢筋保护层厚度较大
        public double c = 5;                           //保护层厚度
        public double multiple;

        public List<double> coefs;

        public override void calculation()
        {
            // Fixed here from barType: 0.16 for HPB300 and 0.14 for any other grade.
            double a = 0.14;
            if (barType == SteelBarType.HPB300)
                a = 0.16;
            la = a * fy / ft * d;
            // Rebuilt on every call, so coefs holds only this run's factors, in the order they
            // were applied.
            coefs = new List<double>();
            if (d>25)
            {
                la *= 1.1;
                coefs.Add(1.1);
            }
            switch (earthquakeType)
	        {
                case EarthquakeType.Four:
                case EarthquakeType.None:
                    break;
                case EarthquakeType.One:
                case EarthquakeType.Two:
                    la *= 1.15;
                    coefs.Add(1.15);
                    break;
                case EarthquakeType.Three:
                    la *= 1.05;
                    coefs.Add(1.05);
                    break;
	        }
            if(isEpoxyResin)
            {
                coefs.Add(1.25);
                la *= 1.25;
            }
            if (isDeflected)
            {
                coefs.Add(1.1);
                la *= 1.1;
            }
            if(isCSmall&&c>=3&&c<=5)
            {
                // The factor is linear in c: c = 3 gives 0.8, c = 4 gives 0.75 and c = 5 gives
                // 0.7; for c outside 3..5, or when isCSmall is false, no cover factor applies.
                double cc=0.8-0.05*(c-3);
                la *= cc;
                // Only the listed copy is rounded to two decimals; la is scaled by the unrounded
                // cc.
                coefs.Add(Math.Round(cc,2,MidpointRounding.AwayFromZero));
            }
            // Example with d = 28, fy 300, ft 1.27 and grade Two: 0.14·300/1.27·28 ≈ 926.0, then
            // ×1.1 ≈ 1018.6 and ×1.15 ≈ 1171.4. Dividing gives 1171.4/28 ≈ 41.8, which rounds to
            // 42 and prints as 42d = 1176 mm.
            multiple = Math.Round(la / d, 0, MidpointRounding.AwayFromZero);
        }

        public override List<String> simpleResultOutput()
        {
            List<String> sb = new List<string>();
            if (d < 25)
            {
                sb.Add("钢筋直径d＜25时，");
            }
            else
            {
                sb.Add("钢筋直径d≥25时，");
            }
            switch (earthquakeType)
            {
                case EarthquakeType.None:
                    sb.Add("受拉钢筋的锚固长度la");
                    break;
                case EarthquakeType.Four:
                    sb.Add("受拉钢筋的抗震锚固长度laE=la");
                    break;
                case EarthquakeType.One:
                case EarthquakeType.Two:
                case EarthquakeType.Three:
                    sb.Add("受拉钢筋的抗震锚固长度laE=");
                    break;

            }
            sb.Add("="+multiple+"d");
            // The 200 mm comparison uses the printed figure multiple×d.
            if (multiple * d >= 200)
                sb.Add("=" + MathTools.RoundStr(multiple * d, true) + "mm≥200mm");
            else
                sb.Add("=" + MathTools.RoundStr(multiple * d, true) + "mm＜200mm");
            return sb;
        }
        public override List<String> resultOutput()
        {
            List<String> sb = new List<string>();
            if (d < 25)
            {
                sb.Add("钢筋直径d＜25时，");
            }
            else
            {
                sb.Add("钢筋直径d≥25时，");
            }
            switch (earthquakeType)
	        {
                case EarthquakeType.None:
                    sb.Add("受拉钢筋的锚固长度la=ζa×lab");
                    break;
                case EarthquakeType.Four:
                    sb.Add("受拉钢筋的抗震锚固长度laE=la");
                    break;
                case EarthquakeType.One:
                case EarthquakeType.Two:
                case EarthquakeType.Three:
                    sb.Add("受拉钢筋的抗震锚固长度laE=ζaE×la");
                    break;
	        }
            String factors = "";
            foreach (double coef in coefs)
                factors += coef + "×";
            sb.Add("=" + factors + "lab");
            sb.Add("="+multiple+"d");
            if (multiple * d >= 200)
                sb.Add("=" + MathTools.RoundStr(multiple * d, true) + "mm≥200mm");
            else
                sb.Add("="+MathTools.RoundStr(multiple * d, true) + "mm＜200mm");
            return sb;
        }
    }
}
