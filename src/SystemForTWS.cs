/*
 * Computes the pump head H as height difference, outlet head, optional a, total losses and suction
 * head. The mode removes a for delivery straight to users and also selects the formula text shown.
 */
using System.Collections.Generic;

namespace Algorithm
{
    public class SystemForTWS : BasicClass
    {  
        public enum CalculationType
        {
            WaterTower,
            WaterUser
        }
        public CalculationType type = CalculationType.WaterTower;
        public double Z1 = 5;
        public double Z2 = 3;
        public double H1 = 6;
        public double a = 2;
        public double sumOfLoss = 12;
        public double h = 2;
        public double H;
        public override void calculation()
        {
            double a1 = a;
            if (type == CalculationType.WaterUser)
            {
                // In WaterUser mode a counts as 0.
                a1 = 0;
            }
            // Defaults: 5 − 3 + 6 + 2 + 12 + 2 = 24 m for WaterTower. WaterUser drops a and gives
            // 22 m.
            H = Z1 - Z2 + H1 + a1 + sumOfLoss + h;
        }
        public override List<string> simpleResultOutput()
        {
            List<string> results = new List<string>();
            // The label is chosen from type at output time, so it should match the type used when
            // H was calculated.
            if (type == CalculationType.WaterTower)
            {
                results.Add("将水送至水塔时的扬程H");
                results.Add("=(Z塔-Z泵)+H塔+a+∑h'+h吸)");
            }
            else
            {
                results.Add("将水直接送至用户时的扬程H");
                results.Add("=(Z户-Z泵)+H户+∑h+h吸)");
            }
            results.Add("=" + MathTools.RoundStr(H, false) + "m");
            return results;
        }
    }
}
