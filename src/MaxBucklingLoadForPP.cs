/*
 * Computes a pile's slenderness l0·100/i and its Euler buckling load π²EI/l0², with E scaled by
 * 1000 first; simpleResultOutput prints the load only when the slenderness exceeds 100.
 */
using System;
using System.Collections.Generic;

namespace Algorithm
{
    public class MaxBucklingLoadForPP : BasicClass
    {
        public double E = 21000;
        public double I = 0.00125;
        public double l0 = 10.5;
        public double i = 10.115;
        public double lamda = 0;
        public double Pcr;
        public bool isRight = false;

        public override void calculation()
        {
            double e = E * 1000;
            lamda = l0 * 100 / i;
            // The defaults give 10.5·100/10.115 ≈ 103.8, so isRight is true and Pcr ≈ 2349.9;
            // exactly 100 takes the rejecting branch.
            isRight = lamda > 100;
            Pcr = Math.PI * Math.PI * e * I / (l0 * l0);
        }
        public override List<String> simpleResultOutput()
        {
            List<String> sb = new List<string>();
            sb.Add("桩的长细比λ=lo/i=" + MathTools.RoundStr(lamda,true));
            if (isRight)
            {
                sb.Add(">100，可以采用欧拉公式计算");
                sb.Add("桩的最大允许屈曲荷载Pcr=π²EI/lo²");
                sb.Add("="+MathTools.RoundStr(Pcr)+ "kN");
            }
            else
            {
                sb.Add("<100，无法采用欧拉公式计算");
            }
            return sb;
        }
    }
}
