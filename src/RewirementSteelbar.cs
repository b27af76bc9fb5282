/*
 * Three substitution checks for reinforcing bars. Equal strength compares Σ n·πd²/4·fy of the
 * original group with that of one or two substitute groups, equal area compares bar areas only,
 * and the spacing check derives the largest spacing for a substitute bar. Each class stores its
 * results in fields during calculation, and both output methods read those fields, so calculation
 * must run first.
 */
using System;
using System.Collections.Generic;

namespace Algorithm
{
    public class EqaulStrengthForRS : BasicClass
    {
        public double d1 = 16;
        public double n1 = 3;
        private SteelBarType m_barType1 = SteelBarType.HRB335;
        public SteelBarType barType1
        {
            get { return m_barType1; }
            set
            {
                m_barType1 = value;
                fy1 = MaterialTable.getFyOfSteelBar(m_barType1);
            }
        }
        /// <summary>
        /// Refreshed from MaterialTable whenever barType1 is assigned; fy2 and fy3 follow their own
        /// bar types the same way.
        /// </summary>
        public double fy1 = 300;

        public double d2 = 18;
        public double n2 = 2;
        private SteelBarType m_barType2 = SteelBarType.HPB300;
        public SteelBarType barType2
        {
            get { return m_barType2; }
            set
            {
                m_barType2 = value;
                fy2 = MaterialTable.getFyOfSteelBar(m_barType2);
            }
        }
        public double fy2 = 270;

        /// <summary>
        /// When false, the third group d3, n3, fy3 is left out of the substitute total.
        /// </summary>
        public bool isTwoType = true;

        public double d3 = 16;
        public double n3 = 1;
        private SteelBarType m_barType3 = SteelBarType.HPB300;
        public SteelBarType barType3
        {
            get { return m_barType3; }
            set
            {
                m_barType3 = value;
                fy3 = MaterialTable.getFyOfSteelBar(m_barType3);
            }
        }
        public double fy3 = 270;

        public bool isRight;
        public double temp1;
        public double temp2;
        public override void calculation()
        {
            temp1 = n1 * d1 * d1 * fy1 * Math.PI / 4;
            temp2 = n2 * d2 * d2 * fy2 * Math.PI / 4;
            if (isTwoType)
            {
                temp2 += n3 * d3 * d3 * fy3 * Math.PI / 4;
            }
            // Equal totals pass. With the defaults, temp1 = 3·16²·300·π/4 ≈ 180956 and temp2 ≈
            // 137414 + 54287 = 191701, so isRight is true. Without the third group the check would
            // fail.
            if (temp1 <= temp2)
            {
                isRight = true;
            }
            else
            {
                isRight = false;
            }
        }
        /// <summary>
        /// isRight selects both the comparison sign and the verdict line.
        /// </summary>
        public override List<String> simpleResultOutput()
        {
            List<String> sb = new List<string>();
            if (isRight)
            {
                sb.Add(MathTools.RoundStr(temp1,true) + "≤" + MathTools.RoundStr(temp2,true));
                sb.Add("∴代换后的钢筋满足要求");
            }
            else
            {
                sb.Add(MathTools.RoundStr(temp1,true) +"＞"+ MathTools.RoundStr(temp2,true));
                sb.Add("∴代换后的钢筋不满足要求");
            }
            return sb;
        }
        public override List<String> resultOutput()
        {
            List<String> sb = new List<string>();
            sb.Add("钢筋等强度代换，根据∑As1fy1≤∑As2fy2");
            if (isRight)
            {
                sb.Add(MathTools.RoundStr(temp1,true) + "≤" + MathTools.RoundStr(temp2,true));
                sb.Add("经计算，代换后的钢筋满足要求");
            }
            else
            {
                sb.Add(MathTools.RoundStr(temp1,true) + "＞" + MathTools.RoundStr(temp2,true));
                sb.Add("经计算，代换后的钢筋不满足要求");
            }
            return sb;
        }
    }
    public class EqaulAreaForRS : BasicClass
    {
        public double d1 = 16;
        public double n1 = 3;
        public double d2 = 14;
        public double n2 = 4;

        public bool isRight;
        public double temp1;
        public double temp2;
        public override void calculation()
        {
            // The defaults compare 3·16²·π/4 ≈ 603.2 with 4·14²·π/4 ≈ 615.8, so the substitution
            // passes.
            temp1 = n1 * d1 * d1 * Math.PI / 4;
            temp2 = n2 * d2 * d2 * Math.PI / 4;
            if (temp1 <= temp2)
            {
                isRight = true;
            }
            else
            {
                isRight = false;
            }
        }
        public override List<String> simpleResultOutput()
        {
            List<String> sb = new List<string>();
            if (isRight)
            {
                sb.Add(MathTools.RoundStr(temp1,true) + "≤" + MathTools.RoundStr(temp2,true));
                sb.Add("∴代换后的钢筋满足要求");
            }
            else
            {
                sb.Add(MathTools.RoundStr(temp1,true) + "＞" + MathTools.RoundStr(temp2,true));
                sb.Add("∴代换后的钢筋不满足要求");
            }
            return sb;
        }
        public override List<String> resultOutput()
        {
            List<String> sb = new List<string>();
            sb.Add("钢筋等面积代换，根据As1≤As2");
            if (isRight)
            {
                sb.Add(MathTools.RoundStr(temp1,true) + "≤" + MathTools.RoundStr(temp2,true));
                sb.Add("经计算，代换后的钢筋满足要求");
            }
            else
            {
                sb.Add(MathTools.RoundStr(temp1,true) + "＞" + MathTools.RoundStr(temp2,true));
                sb.Add("经计算，代换后的钢筋不满足要求");
            }
            return sb;
        }
    }

    /// <summary>
    /// Unlike the two checks above, this one has no pass flag; s2 itself is the result.
    /// </summary>
    public class SpacingForRS : BasicClass
    {
        public double d1 = 12;
        public double s1 = 220;
        private SteelBarType m_barType1 = SteelBarType.HRB335;
        public SteelBarType barType1
        {
            get { return m_barType1; }
            set
            {
                m_barType1 = value;
                fy1 = MaterialTable.getFyOfSteelBar(m_barType1);
            }
        }
        public double fy1 = 300;

        public double d2 = 14;
        private SteelBarType m_barType2 = SteelBarType.HPB300;
        public SteelBarType barType2
        {
            get { return m_barType2; }
            set
            {
                m_barType2 = value;
                fy2 = MaterialTable.getFyOfSteelBar(m_barType2);
             }
        }
        public double fy2 = 270;

        public double s2;
        public override void calculation()
        {
            // temp1 is the original strength per unit length, one bar's area·fy divided by spacing
            // s1, and temp2 is one substitute bar's area·fy. Their ratio is the spacing that gives
            // equal strength.
            double temp1 = d1 * d1 * fy1 * Math.PI / (4 * s1);
            double temp2 = d2 * d2 * fy2 * Math.PI / 4;
            // The defaults give 14²·270·220/(12²·300) ≈ 269.5.
            s2 = temp2 / temp1;
        }
        public override List<String> simpleResultOutput()
        {
            List<String> sb = new List<string>();
            // The cast truncates toward zero, so 269.5 prints as 269 and, for positive values, the
            // printed bound never exceeds s2.
            sb.Add("代换后的钢筋间距s≤" + (int)(s2) + "mm");
            return sb;
        }
        public override List<String> resultOutput()
        {
            List<String> sb = new List<string>();
            sb.Add("钢筋等强度代换，根据As1fy1/s1≤As2fy2/s2");
            sb.Add("经计算，代换后的钢筋间距s≤" + (int)(s2)+"mm");
            return sb;
        }
    }
}
