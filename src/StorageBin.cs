/*
 * Computes the effective volumes of two bin shapes, a rectangular pyramid frustum and a circular
 * cone frustum. In the Mix type each frustum carries an added straight-sided section, and every
 * volume is scaled by the fill coefficient K.
 */
using System;
using System.Collections.Generic;

namespace Algorithm
{
    public class PyramidStorageBin:BasicClass
    {
        public enum PyramidStorageBinType {General,Mix};

        public double A = 0.45;
        public double B = 0.45;
        public double H = 3;
        public double Aa = 4;
        public double Bb = 4;
        public double K = 0.85;

        public double H1=2.5;//下锥体高度
        public double H2=0.5;//上锥体高度

        public double V;//有效容积
        public PyramidStorageBinType type = PyramidStorageBinType.General;
        public override void calculation()
        {
            // General uses H/6·(A·B + Aa·Bb + (A+Aa)(B+Bb)), and the defaults give 0.5·36.005·0.85
            // ≈ 15.30. Mix applies the same formula over H2 and adds a prism Aa·Bb·H1, so H is
            // read only by General.
            if (type == PyramidStorageBinType.General)
                V = H / 6 * (A * B + Aa * Bb + (A + Aa) * (B + Bb)) * K;
            else
                V = (H2 / 6 * (A * B + Aa * Bb + (A + Aa) * (B + Bb)) + Aa * Bb * H1) * K;
        }
        public override List<String> simpleResultOutput()
        {
            List<String> s = new List<string>();
            if (type == PyramidStorageBinType.General)
                s.Add("角锥形料仓有效容积V=" + MathTools.RoundStr(V) + "m³");
            else
                s.Add("角锥形混合料仓有效容积V=" + MathTools.RoundStr(V) + "m³");
  
            return s;
        }
    }

    public class ConeStorageBin : BasicClass
    {
        public enum ConeStorageBinType { General, Mix };

        public double D =3;
        public double d =0.25;
        public double H =4;
        public double K =0.83;

        public double H1 = 4;
        public double H2 = 2;

        public double V;
        public ConeStorageBinType type = ConeStorageBinType.Mix;


        public override void calculation()
        {
            // General is the cone frustum π·H/12·(D²+d²+D·d). Mix uses H2 for that part and adds a
            // cylinder of diameter D over H1; the defaults give (5.138 + 28.274)·0.83 ≈ 27.73.
            if (type == ConeStorageBinType.General)
                V = Math.PI * H / 12 * (D * D + d * d + D * d) * K;
            else
                V = (Math.PI / 12 * (D * D + D * d + d * d) * H2 + Math.PI / 4 * D * D * H1) * K;
        }
        public override List<String> simpleResultOutput()
        {
            List<String> s = new List<string>();
            if (type == ConeStorageBinType.General)
                s.Add("料仓有效容积V=" + MathTools.RoundStr(V) + "m³");
            else
                s.Add("混合料仓有效容积V=" + MathTools.RoundStr(V) + "m³");
            return s;
        }
    }
}
