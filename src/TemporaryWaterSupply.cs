/*
 * Two site water-supply steps. ConsumptionForTWS adds the construction, machinery, site-living and
 * camp-living water rates and chooses a total Q against the fire demand q5. DiameterForTWS turns a
 * flow Q and velocity v into a pipe diameter. Each calculation fills result fields that its output
 * methods print, so it must run first.
 */
using System;
using System.Collections.Generic;

namespace Algorithm
{
    public class ConsumptionForTWS : BasicClass
    {
        public double t=1.5;//一天内浇筑混凝土的时间

        /// <summary>
        /// calculation reads ns[0], ns[1] and ns[2] of each nums1 entry and ns[0] and ns[1] of each
        /// nums2 entry, so entries need at least three and two numbers respectively.
        /// </summary>
        public List<MultiNumber> nums1=new List<MultiNumber>();
        public List<MultiNumber> nums2 = new List<MultiNumber>();

        public double P1 = 300;
        public double N3 = 30;
        public double P2 = 200;
        public double N4 = 110;

        public double K1 = 1.1;
        public double K2 = 1.5;
        public double K3 = 2;
        public double K4 = 1.3;
        public double K5 = 2;
        public double K6 = 1.1;

        public double q1=0;         //工程用水
        public double q2=0;         //机械用水
        public double q3=0;         //施工现场生活用水
        public double q4=0;         //生活区生活用水
        /// <summary>
        /// An input, not computed here; its default of 0 sends any positive q1…q4 total to the last
        /// branch.
        /// </summary>
        public double q5=0;         //消防用水

        public double Q;            //总用水量
        public bool isSmall=false;  //用水面积小于5公顷
        public bool is1To4Small = false; // q1～4小于q5
        public override void calculation()
        {
            double q=0;
            foreach (MultiNumber entry in nums1)
            {
                double[] ns=entry.nums;
                // Each entry adds ns[0]·ns[1]/ns[2]/t, and the sum is then divided by 8·3600 =
                // 28800 seconds.
                q += ns[0] * ns[1] / ns[2] /t;
            }
            q1 = K1*q*K2/ (8 * 3600);

            q = 0;
            foreach (MultiNumber entry in nums2)
            {
                double[] ns=entry.nums;
                q += ns[0] * ns[1];
            }
            q2 = K1*q*K3/ (8 * 3600);

            q3 = P1 * N3 * K4 /t/ (8 * 3600);
            // Camp water is spread over 24·3600 = 86400 s. The defaults give q3 =
            // 300·30·1.3/1.5/28800 ≈ 0.271 and q4 = 200·110·2/86400 ≈ 0.509.
            q4 = P2 * N4 * K5 / (24 * 3600);
            double q1To4=q1 + q2 + q3 + q4;
            // Equality takes the fire-demand branch. For a q1…q4 total of 10, q5 = 15 and isSmall
            // false, Q = (15 + 0.5·10)·1.1 = 22; with isSmall true, Q = 15·1.1 = 16.5.
            if (q1To4 <= q5)
            {
                is1To4Small = true;
                if (isSmall)
                {
                    Q = q5 * K6;
                }
                else
                {
                    Q = (q5 + 0.5 * q1To4) * K6;
                }
            }
            else
            {
                is1To4Small = false;
                Q = q1To4 * K6;
            }
        }
        public override List<String> simpleResultOutput()
        {
                List<String> s = new List<string>();
                if (is1To4Small)
                {
                    if (isSmall)
                    {
                        s.Add("当(q1+q2+q4+q4)≤q5且现场面积小于5公顷时，");
                        s.Add("现场总用水量Q=" +MathTools.RoundStr(Q)+"L/s");
                    }
                    else
                    {
                        s.Add("当(q1+q2+q4+q4)≤q5时，");
                        s.Add("Q=[q5+0.5(q1+q2+q3+q4)]×K6");
                        s.Add("="+MathTools.RoundStr(Q)+"L/s");
                    }
                }
                else
                {
                    s.Add("当(q1+q2+q4+q4)＞q5时，");
                    s.Add("Q=(q1+q2+q3+q4)×K6");
                    s.Add("="+MathTools.RoundStr(Q)+"L/s");
                }
                return s;
         }
        public override List<String> resultOutput()
        {
            List<String> s = new List<string>();
            s.Add("工程用水量q1="+MathTools.RoundStr(q1, true)+"L/s");
            s.Add("机械用水量q2="+MathTools.RoundStr(q2, true)+"L/s");
            s.Add("现场生活用水量q3="+MathTools.RoundStr(q3, true)+"L/s");
            s.Add("生活区生活用水量q4=" + MathTools.RoundStr(q4, true) + "L/s");
            s.Add("消防用水量q5=" + MathTools.RoundStr(q5, true) + "L/s");
            if (is1To4Small)
            {
                if (isSmall)
                {
                    s.Add("当(q1+q2+q4+q4)≤q5且现场面积小于5公顷时，");
                    s.Add( "现场总用水量Q=" + MathTools.RoundStr(Q) + "L/s");
                }
                else
                {
                    s.Add("当(q1+q2+q4+q4)≤q5时，");
                    s.Add( "Q=[q5+0.5(q1+q2+q3+q4)]×K6");
                    s.Add( "=" + MathTools.RoundStr(Q) + "L/s");
                }
            }
            else
            {
                s.Add("当(q1+q2+q4+q4)＞q5时，");
                s.Add( "Q=(q1+q2+q3+q4)×K6");
                s.Add( "=" + MathTools.RoundStr(Q) + "L/s");
            }
            return s;
        } 
    }

    public class DiameterForTWS : BasicClass
    {
        public enum WaterType
        {
            LifeAndConstruction,
            FireProtection,
            UserDefine
        }

        public double Q = 15;
        public WaterType m_waterType = WaterType.LifeAndConstruction;
        public WaterType waterType
        {
            get { return m_waterType; }
            set
            {
                m_waterType = value;
                // UserDefine leaves v unchanged, and assigning the public m_waterType directly
                // also skips this update.
                if (m_waterType == WaterType.LifeAndConstruction)
                    v = 1.5;
                else if (m_waterType == WaterType.FireProtection)
                    v = 2.5;
            }

        }
        public double v = 1.5;
        public double d;
        public override void calculation()
        {
            // Q is scaled by 1/1000 and inverted through the circle area, d = √(4Q/(πv)); the
            // defaults give √(60/(π·1500)) ≈ 0.113, printed in m.
            d = Math.Sqrt((4 * Q) / (Math.PI * v * 1000));
        }
        public override List<String> simpleResultOutput()
        {
            List<String> s = new List<string>();
            s.Add("现场临时供水网路需要管径d=" + MathTools.RoundStr(d)+"m");
            return s;
        }
    }
}
