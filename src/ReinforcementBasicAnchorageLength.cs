/*
 * Computes the basic tensile anchorage length lab = a·fy/ft·d. The factor a follows the bar
 * surface kind, and fy and ft are looked up from MaterialTable whenever the bar or concrete grade
 * is set. The result is reported as a whole multiple of d.
 */
using System;
using System.Collections.Generic;

namespace Algorithm
{
    public class ReinforcementBasicAnchorageLength : BasicClass
    {
        public enum SizeType
        {
            Smooth,
            Ribbed,
            Screw,
            ThreeSteelStrand,
            SevenSteelStrand
        }

        public double d = 28;
        public double la;//受拉钢筋基本锚固长度
        private SizeType m_sizeType = SizeType.Ribbed;
        public SizeType sizeType
        {
            get { return m_sizeType; }
            set
            {
                // Every SizeType has a case, so a always changes here; Smooth and ThreeSteelStrand
                // share 0.16.
                m_sizeType = value;
                switch (m_sizeType)
                {
                    case SizeType.Smooth:
                    case SizeType.ThreeSteelStrand:
                        a = 0.16;
                        break;
                    case SizeType.Ribbed:
                        a = 0.14;
                        break;
                    case SizeType.Screw:
                        a = 0.13;
                        break;
                    case SizeType.SevenSteelStrand:
                        a = 0.17;
                        break;
                }
            }
        }
        public double a = 0.14;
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
        /// <summary>
        /// Overwritten from MaterialTable on each barType assignment, so a value written directly
        /// lasts only until the grade is next set.
        /// </summary>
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
        public double multiple = 0;

        public override void calculation()
        {
            la = a * fy / ft * d;
            // The defaults give 0.14·300/1.27·28 ≈ 926.0 and la/d ≈ 33.07, which rounds to 33;
            // exact halves round away from zero.
            multiple = Math.Round(la / d, 0, MidpointRounding.AwayFromZero);
        }
        public override List<String> simpleResultOutput()
        {
            List<String> sb = new List<string>();
            sb.Add("受拉钢筋的基本锚固长度lab");
            sb.Add("=α×fy/ft×d");
            sb.Add("="+multiple+"d");
            // Prints the rounded multiple times d, 33·28 = 924 mm, not la itself.
            sb.Add("=" + MathTools.RoundStr(multiple * d, true) + "mm");
            return sb;
        }
    }
}
