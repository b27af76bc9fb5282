/*
 * Estimates the total capacity needed for site power as K0 times the sum of the motor, welder,
 * indoor-lighting and outdoor-lighting loads, each weighted by its simultaneity factor.
 */
using System;
using System.Collections.Generic;

namespace Algorithm
{
    public class TemporaryPowerSupply:BasicClass
    {
        public double K0 = 1.1;         //备用系数
        public double K1 = 0.5;         //电动机同时工作系数
        public double K2 = 0.5;         //电焊机同时工作系数
        public double K3 = 0.8;         //室内照明同时使用系数
        public double K4 = 1;           //室外照明同时使用系数
        public double cos = 0.75;       //平均功率因数

        public double P1 = 180;         //单位：kW 电动机额定容量
        public double P2 = 170;         //单位：kVA      电焊机额定容量
        public double P3 = 30;          //单位：kW          室内照明容量
        public double P4 = 40;          //单位：kW          室外照明容量
        public double P;                //总需要容量

        public override void calculation()
        {
            // Only the motor term is divided by the power factor. The defaults give 0.5·180/0.75 +
            // 0.5·170 + 0.8·30 + 40 = 269, times 1.1 ≈ 295.9.
            P = K0 * (K1 * P1/cos+K2*P2+K3*P3+K4*P4);
        }
        public override List<String> simpleResultOutput()
        {
            List<String> s = new List<string>();
            s.Add("供电设备总需要容量P");
            s.Add("=1.1(K1∑P1/cosΦ+K2∑P2+K3∑P3+K4∑P4)");
            s.Add("="+MathTools.RoundStr(P) + "kVA");
            return s;
        }
    }
}
