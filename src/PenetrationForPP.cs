/*
 * Computes the control penetration s from hammer weight Q, drop H, pile weight q, areas A and P,
 * and the coefficients m and n. The structure and pile enum setters fill m and n before
 * calculation uses them, and simpleResultOutput prints s afterwards.
 */
using System;
using System.Collections.Generic;

namespace Algorithm
{
    public class PenetrationForPP : BasicClass
    {
        public enum StructureType
        {
            PermanentStructure,
            TemporaryStructure
        }
        public enum PileType
        {
            ConcreteWithTwine,
            ConcreteWithOak,
            WoodWithMat,
            WoodWithoutMat,
            UserDefine
         }

        public double Q = 18000;               //锤重
        public double H = 1000;                //落距
        public double q = 30200;               //桩重
        public double A = 122500;              //桩圆面积
        public double P = 145000;              //桩表面积

        /// <summary>
        /// Both backing fields are public, so assigning m_structureType or m_pileType directly
        /// skips the setters and leaves m and n unchanged.
        /// </summary>
        public StructureType m_structureType = StructureType.PermanentStructure;
        public StructureType structureType
        {
            get { return m_structureType; }
            set
            {
                m_structureType = value;
                if (m_structureType == StructureType.PermanentStructure)
                    m = 2;
                else
                    m = 1.5;
            }
        }
        public PileType m_pileType = PileType.ConcreteWithTwine;
        public PileType pileType
        {
            get { return m_pileType; }
            set
            {
                m_pileType = value;
                // UserDefine has no case, so n keeps whatever value it already holds, including
                // one assigned directly.
                switch (m_pileType)
                {
                    case PileType.ConcreteWithTwine:
                    case PileType.WoodWithoutMat:
                        n = 1;
                        break;
                    case PileType.ConcreteWithOak:
                        n = 1.5;
                        break;
                    case PileType.WoodWithMat:
                        n = 0.8;
                        break;
                }
            }
        }
        public double m= 2;                    //锤击打桩的阻力系数
        public double n = 1;                   //采用落锤时树的代用系数
        public double s;
        public override void calculation()
        {
            // The defaults give 1·122500·18000·1000·24040 / (290000·412500·48200) ≈ 9.19, printed
            // in mm.
            s = n * A * Q * H * (Q + 0.2 * q) / (m * P * (m * P + n * A) * (Q + q));
        }
        public override List<String> simpleResultOutput()
        {
            List<String> sb = new List<string>();
            sb.Add("当无试验资料或设计无规定时，");
            sb.Add("可以用动力公式计算控制贯入度s");
            sb.Add("=" + MathTools.RoundStr(s) + "mm");
            return sb;
        }
    }
}
