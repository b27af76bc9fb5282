/*
 * Computes a concrete pour (supply) rate Q as the product K × v1 × L × B and formats it as three
 * display lines. Setting soilType through the property picks the coefficient K from a fixed table.
 * calculation() must run before simpleResultOutput(), which only reads the stored Q and shows 0 if
 * nothing was calculated.
 */
using System.Collections.Generic;

namespace Algorithm
{
    public class ConcreteSuppllyForUDW : BasicClass
    {
        public enum SoilType
        {
            Silt = 0, //粉质黏土
            Sand, //砂
            Gravel, //砾
            GravelAndPebble,//砾石 
            UserDefine//用户定义
        }
        /// <summary>
        /// Assigning this public field directly skips the property setter, so K keeps whatever
        /// value it had.
        /// </summary>
        public SoilType m_soilType = SoilType.Gravel;
        public SoilType soilType
        {
            get
            {
                return m_soilType;
            }
            set
            {
                m_soilType = value;
                // UserDefine sets 1.15, the same value as Gravel. K stays a public field, so a
                // caller can overwrite it after choosing the soil type.
                switch (m_soilType)
                {
                    case SoilType.Silt:
                        K = 1.05;
                        break;
                    case SoilType.Sand:
                        K = 1.10;
                        break;
                    case SoilType.Gravel:
                        K = 1.15;
                        break;
                    case SoilType.GravelAndPebble:
                        K = 1.20;
                        break;
                    case SoilType.UserDefine:
                        K = 1.15;
                        break;
                }
            }
        }
        public double K = 1.15;
        public double v1 = 3;
        public double L = 5.43;
        public double B = 0.8;
        public double Q;
        public override void calculation()
        {
            // With the defaults, 1.15 × 3 × 5.43 × 0.8 = 14.9868, so Q is about 14.99 m³/h.
            Q = K * v1 * L * B;
        }
        public override List<string> simpleResultOutput()
        {
            List<string> results = new List<string>();
            results.Add("混凝土浇筑(供应)强度Q");
            results.Add("=K×v1×L×B");
            results.Add("=" + MathTools.RoundStr(Q, false) + "m³/h");
            return results;
        }
    }
}
