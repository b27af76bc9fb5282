/*
 * Estimates the compressive stress in a driven pile from the areas, moduli and densities of the
 * hammer, pad and pile and from the drop height. The hammer type only sets the two factors a and
 * e, and calculation must run before simpleResultOutput reads p.
 */
using System;
using System.Collections.Generic;

namespace Algorithm
{
    public class PeeningStressForPP : BasicClass
    {
        public enum PeeningType
        {
            FreeFall,
            DieselEngine,
            UserDefine
        }

        public double AH = 0.1296;           //锤铁冲击面积
        public double AC = 0.16;           //桩垫的面积
        public double A = 0.1225;           //桩的横截面面积

        public double EH = 210000;         //锤铁弹性模量
        public double EC = 10000;           //桩垫弹性模量
        public double E = 21000;           //桩的弹性模量

        public double densityH = 25;       //锤铁密度
        public double densityC = 1;        //桩垫密度
        public double densityP = 36.75;    //桩的密度

        public double H = 0.5;             //锤的落距
        
        public double p;
        public PeeningType peeningType
        {
            get { return m_peeningType; }
            // FreeFall sets a = 1 and e = 0.6, while DieselEngine and UserDefine both set 1.4 and
            // 0.8, so custom a and e must be assigned after choosing UserDefine.
            set { 
                    m_peeningType = value;
                    if (m_peeningType == PeeningType.FreeFall)
                        { a = 1;  e = 0.6; }
                    else
                        {a = 1.4;   e = 0.8;}
                }
        }
        private PeeningType m_peeningType = PeeningType.DieselEngine;
                                          
        public double a=1.4;            
        public double e=0.8;
                                         
        public override void calculation()
        {
            // The moduli are scaled by 1000, so they are entered in thousands of the unit used in
            // the stress.
            double eH = EH * 1000;
            double eC = EC * 1000;
            double eP = E * 1000;

            double en1 = 1 + AC / AH * Math.Sqrt(eC * densityC / ( eH * densityH));
            // With the defaults, en1 ≈ 1.054 and en2 ≈ 7.73; together with en3 ≈ 24847 this gives
            // p = 1.4·24847/(1.054·7.73) ≈ 4272.
            double en2 = 1 + A / AC * Math.Sqrt(eP * densityP / ( eC * densityC));
            double en3 = Math.Sqrt(2 * e * eP * densityP *  H);

            p = a * en3 / (en1 * en2);
        }
        public override List<String> simpleResultOutput()
        {
            List<String> sb = new List<string>();
            sb.Add("采用冲击波动方程式的方法，");
            sb.Add("桩的锤击压应力σp=" + MathTools.RoundStr(p)+"kPa");
            return sb;
        }
    }
}
