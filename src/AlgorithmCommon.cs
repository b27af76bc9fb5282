/*
 * Holds a set of engineering calculators for concrete, formwork and earthwork that all follow the
 * BasicClass pattern. A caller sets public input fields, or setter properties that fill dependent
 * fields from MaterialTable or fixed constants. It then calls calculation() and reads the result
 * fields or the lines from simpleResultOutput() and resultOutput(), which only format stored
 * values. MaterialTable is a static lookup of per-grade material values and design coefficients,
 * and the lap-length calculator's setters draw fy and ft from it. ReinforementJointLapLength
 * reuses ReinforementAnchorageLength by copying its own inputs into a fresh instance, and most
 * printed figures go through MathTools.
 */
using System;
using System.Collections.Generic;

namespace Algorithm
{
    /// <summary>
    /// Every hook is virtual with an empty or pass-through body, so a subclass overrides only what
    /// it needs. The output methods just read fields, so calling them before calculation() prints
    /// the field defaults, which is 0 for result fields that nothing has set.
    /// </summary>
    public abstract class BasicClass
    {
        /// <summary>
        /// 计算参数是通过图表查询的
        /// </summary>
        public virtual void parameterCalculate()
        {
        }

        /// <summary>
        /// 计算参数是通过界面输入的
        /// </summary>
        public virtual void calculation()
        {

        }

        /// <summary>
        /// 根据计算参数和计算结果列出得出结果的详细过程
        /// </summary>
        /// <returns></returns>
        public virtual List<string> resultOutput()
        {
            // Subclasses that override only simpleResultOutput() get the same lines here.
            // ConcretePouring and ConcreteTemperatureDeformation override both so that the long
            // form can add the formula steps.
            return simpleResultOutput();
        }

        /// <summary>
        /// 精简输出过程
        /// </summary>
        /// <returns></returns>
        public virtual List<string> simpleResultOutput()
        {
            // The base version returns a new empty list rather than null, so callers can iterate
            // the output of any subclass that leaves it alone.
            List<string> output = new List<string>();
            return output;
        }
    }

    /// <summary>
    /// The length n is read from the current nums array on every access, so replacing nums changes
    /// n as well.
    /// </summary>
    public class MultiNumber
    {
        public double[] nums;

        public int n
        {
            get
            {
                return nums.Length;
            }
        }

        /// <summary>
        /// An int argument selects this overload and allocates n zeros, whereas MultiNumber(3.0)
        /// goes to the params constructor and wraps a one-element array.
        /// </summary>
        public MultiNumber(int n)
        {
            nums = new double[n];
        }

        /// <summary>
        /// When an existing double[] is passed, the wrapper keeps that same array, so later writes
        /// through either reference are seen by both.
        /// </summary>
        public MultiNumber(params double[] nums)
        {
            this.nums = nums;
        }
    }

    /// <summary>
    /// 材料表
    /// </summary>
    public static class MaterialTable
    {
        public enum EnvironmentGrade
        {
            First,
            Seconda,
            Secondb,
            Thirda,
            Thirdb
        }

        /// <summary>
        /// Each concrete lookup in this class returns 0 for any grade its switch does not list, so
        /// a zero result means the grade has no table entry.
        /// </summary>
        public static double getFckOfConcrete(ConcreteType type)
        {
            double fck = 0.0;
            switch (type)
            {
                case ConcreteType.C15: fck = 10; break;
                case ConcreteType.C20: fck = 13.4; break;
                case ConcreteType.C25: fck = 16.7; break;
                case ConcreteType.C30: fck = 20.1; break;
                case ConcreteType.C35: fck = 23.4; break;
                case ConcreteType.C40: fck = 26.8; break;
                case ConcreteType.C45: fck = 29.6; break;
                case ConcreteType.C50: fck = 32.4; break;
                case ConcreteType.C55: fck = 35.5; break;
                case ConcreteType.C60: fck = 38.5; break;
                case ConcreteType.C65: fck = 41.5; break;
                case ConcreteType.C70: fck = 44.5; break;
                case ConcreteType.C75: fck = 47.4; break;
                case ConcreteType.C80: fck = 50.2; break;
            }

            return fck;
        }
        
        public static float getFtkOfConcrete(ConcreteType type)
        {
            float ftk = 0.0f;
            switch (type)
            {
                case ConcreteType.C15: ftk = 1.27f; break;
                case ConcreteType.C20: ftk = 1.54f; break;
                case ConcreteType.C25: ftk = 1.78f; break;
                case ConcreteType.C30: ftk = 2.01f; break;
                case ConcreteType.C35: ftk = 2.20f; break;
                case ConcreteType.C40: ftk = 2.39f; break;
                case ConcreteType.C45: ftk = 2.51f; break;
                case ConcreteType.C50: ftk = 2.64f; break;
                case ConcreteType.C55: ftk = 2.74f; break;
                case ConcreteType.C60: ftk = 2.85f; break;
                case ConcreteType.C65: ftk = 2.93f; break;
                case ConcreteType.C70: ftk = 2.99f; break;
                case ConcreteType.C75: ftk = 3.05f; break;
                case ConcreteType.C80: ftk = 3.11f; break;
            }

            return ftk;
        }

        public static float getFcOfConcrete(ConcreteType type)
        {
            float fc = 0.0f;
            switch (type)
            {
                case ConcreteType.C15: fc = 7.2f; break;
                case ConcreteType.C20: fc = 9.6f; break;
                case ConcreteType.C25: fc = 11.9f; break;
                case ConcreteType.C30: fc = 14.3f; break;
                case ConcreteType.C35: fc = 16.7f; break;
                case ConcreteType.C40: fc = 19.1f; break;
                case ConcreteType.C45: fc = 21.1f; break;
                case ConcreteType.C50: fc = 23.1f; break;
                case ConcreteType.C55: fc = 25.3f; break;
                case ConcreteType.C60: fc = 27.5f; break;
                case ConcreteType.C65: fc = 29.7f; break;
                case ConcreteType.C70: fc = 31.8f; break;
                case ConcreteType.C75: fc = 33.8f; break;
                case ConcreteType.C80: fc = 35.9f; break;
            }

            return fc;
        }

        public static float getFtOfConcrete(ConcreteType type)
        {
            float ft = 0.0f;
            switch (type)
            {
                case ConcreteType.C15: ft = 0.91f; break;
                case ConcreteType.C20: ft = 1.10f; break;
                case ConcreteType.C25: ft = 1.27f; break;
                case ConcreteType.C30: ft = 1.43f; break;
                case ConcreteType.C35: ft = 1.57f; break;
                case ConcreteType.C40: ft = 1.71f; break;
                case ConcreteType.C45: ft = 1.80f; break;
                case ConcreteType.C50: ft = 1.89f; break;
                case ConcreteType.C55: ft = 1.96f; break;
                case ConcreteType.C60: ft = 2.04f; break;
                case ConcreteType.C65: ft = 2.09f; break;
                case ConcreteType.C70: ft = 2.14f; break;
                case ConcreteType.C75: ft = 2.18f; break;
                case ConcreteType.C80: ft = 2.22f; break;
            }

            return ft;
        }

        public static float getEcOfConcrete(ConcreteType type)
        {
            float ec = 0.0f;
            switch (type)
            {
                case ConcreteType.C15: ec = 22000; break;
                case ConcreteType.C20: ec = 25500; break;
                case ConcreteType.C25: ec = 28000; break;
                case ConcreteType.C30: ec = 30000; break;
                case ConcreteType.C35: ec = 31500; break;
                case ConcreteType.C40: ec = 32500; break;
                case ConcreteType.C45: ec = 33500; break;
                case ConcreteType.C50: ec = 34500; break;
                case ConcreteType.C55: ec = 35500; break;
                case ConcreteType.C60: ec = 36000; break;
                case ConcreteType.C65: ec = 36500; break;
                case ConcreteType.C70: ec = 37000; break;
                case ConcreteType.C75: ec = 37500; break;
                case ConcreteType.C80: ec = 38000; break;
            }

            return ec;
        }

        /// <summary>
        /// As with the concrete tables, an unlisted bar type leaves fy at 0.
        /// ReinforementJointLapLength's barType setter copies this value into its own fy field.
        /// </summary>
        public static float getFyOfSteelBar(SteelBarType type)
        {
            float fy = 0.0f;
            switch (type)
            {
                case SteelBarType.HPB300: fy = 270; break;
                case SteelBarType.HRB335: fy = 300; break;
                case SteelBarType.HRB400: fy = 360; break;
                case SteelBarType.HRB500: fy = 435; break;
            }

            return fy;
        }

        /// <summary>
        /// Minimum cover in mm: isSlab for slabs, walls and shells, otherwise beams and columns.
        /// </summary>
        public static float getCOfConcrete(EnvironmentGrade grade, bool isSlab)
        {
            float c = 0.0f;
            switch (grade)
            {
                case EnvironmentGrade.First: c = isSlab ? 15 : 20; break;
                case EnvironmentGrade.Seconda: c = isSlab ? 20 : 25; break;
                case EnvironmentGrade.Secondb: c = isSlab ? 25 : 35; break;
                case EnvironmentGrade.Thirda: c = isSlab ? 30 : 40; break;
                case EnvironmentGrade.Thirdb: c = isSlab ? 40 : 50; break;
            }

            return c;
        }

        /// <summary>
        /// Unlike fy, Es is returned as a double. Only HPB300 differs from the shared 200000
        /// figure, and an unlisted type yields 0.
        /// </summary>
        public static double getEsOfSteelBar(SteelBarType type)
        {
            double Es = 0.0;
            switch (type)
            {
                case SteelBarType.HPB300: Es = 210000; break;
                case SteelBarType.HRB335: Es = 200000; break;
                case SteelBarType.HRB400: Es = 200000; break;
                case SteelBarType.HRB500: Es = 200000; break;
            }

            return Es;
        }

        /// <summary>
        /// Ultimate compressive strain falls by 0.00001 for each unit of the cube strength fcu,k
        /// (the grade number) above 50 and is capped at 0.0033. C80 gives 0.0030.
        /// </summary>
        public static double getE_cuOfConcrete(ConcreteType type)
        {
            double E_cu = 0.0;
            // fcuk comes from the grade number in the enum name. When that parse yields 0, the
            // formula gives 0.0033 + 0.0005 = 0.0038, and the cap below brings it back to 0.0033.
            double fcuk = getGradeOfConcrete(type);
            E_cu = 0.0033 - (fcuk - 50) / 100000.0;
            if (E_cu > 0.0033) E_cu = 0.0033;

            return E_cu;
        }

        /// <summary>
        /// The grade number is read from the member's name, C10 included; UserDefine counts as 0.
        /// </summary>
        private static int getGradeOfConcrete(ConcreteType type)
        {
            int grade = 0;
            int.TryParse(type.ToString().Substring(1), out grade);
            return grade;
        }

        /// <summary>
        /// Up to C50 the result is 0.8, C80 gives 0.74, and between them it is linear: C65 gives
        /// 0.8 - (15/30)×0.06 = 0.77.
        /// </summary>
        public static double getBeta1OfConcrete(ConcreteType type)
        {
            double beta1 = 0.0;

            if (getGradeOfConcrete(type) <= 50) beta1 = 0.8;
            else if (type == ConcreteType.C80) beta1 = 0.74;
            else beta1 = 0.8 - ((getGradeOfConcrete(type) - 50) / 30.0) * 0.06;

            return beta1;
        }

        /// <summary>
        /// Follows the same three-branch shape as getBeta1OfConcrete, but runs from 1 down to 0.94:
        /// C60 gives 1 - (10/30)×0.06 = 0.98 and C65 gives 0.97. A grade parsed as 0 also takes the
        /// first branch and returns 1.
        /// </summary>
        public static double getAlhpa1OfConcrete(ConcreteType type)
        {
            double alpha1 = 0.0;

            if (getGradeOfConcrete(type) <= 50) alpha1 = 1;
            else if (type == ConcreteType.C80) alpha1 = 0.94;
            else alpha1 = 1 - ((getGradeOfConcrete(type) - 50) / 30.0) * 0.06;

            return alpha1;
        }

        /// <summary>
        /// Runs from 1 at C50 and below to 0.8 at C80, linearly in between, so C60 gives 1 -
        /// (10/30)×0.2 ≈ 0.933. The explicit C80 branch returns the same 0.8 the formula would give
        /// at grade 80.
        /// </summary>
        public static double getBetacOfConcrete(ConcreteType type)
        {
            double betac = 0.0;

            if (getGradeOfConcrete(type) <= 50) betac = 1;
            else if (type == ConcreteType.C80) betac = 0.8;
            else betac = 1 - ((getGradeOfConcrete(type) - 50.0) / 30) * 0.2;

            return betac;
        }

        /// <summary>
        /// 梁箍筋最大间距
        /// </summary>
        /// <param name="h"></param>
        /// <param name="isBigLoad"></param>
        /// <returns></returns>
        public static double getSmaxOfBeam(double h, bool isBigLoad)
        {
            // The bands on h are inclusive at the top: h = 300 takes the first band, h = 500 the
            // second, and anything over 800 falls to the last. Within each band isBigLoad picks
            // the smaller spacing, so h = 450 gives 200 when true and 300 when false.
            double smax = 0.0;
            if (h <= 300)
            {
                if (isBigLoad) smax = 150;
                else smax = 200;
            }
            else if (h <= 500)
            {
                if (isBigLoad) smax = 200;
                else smax = 300;
            }
            else if (h <= 800)
            {
                if (isBigLoad) smax = 250;
                else smax = 350;
            }
            else
            {
                if (isBigLoad) smax = 300;
                else smax = 400;
            }

            return smax;
        }

        public static double getPhiOfColumn(double L0, double b)
        {
            double phi = 0.0;

            // L0 is scaled by 1000 before being divided by b. With L0 = 4 and b = 400 the ratio is
            // 4000/400 = 10, which meets the ≤ 10 bound and returns 0.98.
            L0 = L0 * 1000;   //化为mm 
            if (L0 / b <= 8)
                phi = 1;
            else if (L0 / b <= 10)
                phi = 0.98;
            else if (L0 / b <= 12)
                phi = 0.95;
            else if (L0 / b <= 14)
                phi = 0.92;
            else if (L0 / b <= 16)
                phi = 0.87;
            else if (L0 / b <= 18)
                phi = 0.81;
            else if (L0 / b <= 20)
                phi = 0.75;
            else if (L0 / b <= 22)
                phi = 0.7;
            else if (L0 / b <= 24)
                phi = 0.65;
            else if (L0 / b <= 26)
                phi = 0.6;
            else if (L0 / b <= 28)
                phi = 0.56;
            else if (L0 / b <= 30)
                phi = 0.52;
            else if (L0 / b <= 32)
                phi = 0.48;
            else if (L0 / b <= 34)
                phi = 0.44;
            else if (L0 / b <= 36)
                phi = 0.4;
            else if (L0 / b <= 38)
                phi = 0.36;
            else if (L0 / b <= 40)
                phi = 0.32;
            else if (L0 / b <= 42)
                phi = 0.29;
            else if (L0 / b <= 44)
                phi = 0.26;
            else if (L0 / b <= 46)
                phi = 0.23;
            else if (L0 / b <= 48)
                phi = 0.21;
            else if (L0 / b <= 50)
                phi = 0.19;
            else
                phi = 0;

            // Ratios over 50 fall through to 0. With b = 0 and a positive L0 the ratio is infinite
            // and also ends at 0, and a NaN ratio fails every comparison and ends there too.
            return phi;
        }
    }

    public class ConcretePouring:BasicClass
    {
        public double F = 600;
        public double h = 0.3;
        public double t1 = 3;
        public double t2 = 0.5;
        public double V = 2700;
        public double t;
        public double Q;
        public double T;

        /// <summary>
        /// With the defaults, t = 3 - 0.5 = 2.5, Q = 600 × 0.3 / 2.5 = 72 and T = 2700 / 72 = 37.5.
        /// If t1 equals t2, t is 0, Q becomes infinite and T becomes 0.
        /// </summary>
        public override void calculation()
        {
            t = t1-t2;
            Q = F * h /t;
            T = V / Q;
        }

        public override List<string> simpleResultOutput()
        {
            List<string> output = new List<string>();
            // The short form passes true to RoundStr, which trims the digits, so 2.5 prints as 2.5
            // rather than 2.500.
            output.Add("每层混凝土浇筑时间t="+MathTools.RoundStr(t,true)+"h");
            output.Add("混凝土的最大浇筑强度Q=" + MathTools.RoundStr(Q, true) + "m³/h");
            output.Add("混凝土浇筑完毕需要时间T=" + MathTools.RoundStr(T, true) + "h");
            return output;
        }

        /// <summary>
        /// The long form repeats each result after its formula, with an empty string added as a
        /// spacer line between the blocks.
        /// </summary>
        public override List<string> resultOutput()
        {
            List<string> output = new List<string>();
            output.Add("每层混凝土浇筑时间t");
            output.Add("=t1-t2");
            output.Add("=" + MathTools.RoundStr(t, true) + "h");
            output.Add("");
            output.Add("混凝土的最大浇筑强度Q");
            output.Add("=F×h/t");
            output.Add("=" + MathTools.RoundStr(Q, true) + "m³/h");
            output.Add("");
            output.Add("混凝土浇筑完毕需要时间T");
            output.Add("=V/Q");
            output.Add("=" + MathTools.RoundStr(T, true) + "h");
            return output;
        }
    }

    public class ConcreteTemperatureDeformation : BasicClass
    {
        public enum CalculationType
        {
            Concrete,
            Steel, 
            UserDefine,
        }

        /// <summary>
        /// The setter writes a standard coefficient into a for Concrete and Steel, while UserDefine
        /// leaves whatever a already holds so that a typed-in value survives. Because of XmlIgnore,
        /// XmlSerializer skips this property and stores the public field a, so a deserialized
        /// object keeps its saved a while m_type stays at its default.
        /// </summary>
        private CalculationType m_type;
        [System.Xml.Serialization.XmlIgnore]
        public CalculationType type
        {
            get { return m_type; }
            set
            {
                m_type = value;
                if(m_type==CalculationType.Concrete) a=0.000010;
                else if (m_type == CalculationType.Steel) a = 0.000012;
            }
        }
        public double deltat = 25.0;
        public double L = 30.0;
        public double a = 0.00001; //线性膨胀系数
        public double deltaL;
        public override void calculation()
        {
            // With the defaults, 30 × 25 × 0.00001 = 0.0075. The output multiplies this by 1000
            // and shows 7.5 mm.
            deltaL = L * deltat * a;
        }

        public override List<string> simpleResultOutput()
        {
            List<string> output = new List<string>();
            output.Add("混凝土温度变形值ΔL=" + MathTools.RoundStr(deltaL*1000, true) + "mm");
            return output;
        }

        public override List<string> resultOutput()
        {
            List<string> output = new List<string>();
            output.Add("混凝土温度变形值ΔL");
            output.Add("=L×Δt×α");
            output.Add("="+MathTools.RoundStr(deltaL * 1000, true) +"mm");
            return output;
        }
    }

    public class SideSlopeHeight:BasicClass
    {
        public double density = 18.0;
        public double angle1 = 60.0;   //坡角为角度单位
        public double c = 10.0;
        public double angle2 = 20.0;  //土体的内摩擦角为角度单位
        public double h;

        public override void calculation()
        {
            // Both angles are held in degrees and converted here. The half-difference rj enters
            // the denominator as sin², so equal angles make the denominator 0. With the defaults
            // rj = 20° and h = 2·10·sin60°·cos20° / (18·sin²20°) ≈ 16.276 / 2.106 ≈ 7.730.
            double rad1 = MathTools.Deg2Rad(angle1);
            double rad2 = MathTools.Deg2Rad(angle2);

            double rj = (rad1 - rad2) / 2;
            h = 2 * c * Math.Sin(rad1) * Math.Cos(rad2) / (density*Math.Sin(rj) * Math.Sin(rj));
        }

        public override List<string> simpleResultOutput()
        {
            List<string> output = new List<string>();
            output.Add("假设土体处于极限平衡状态，");
            output.Add("挖方边坡的最大允许高度h");
            // RoundStr with false pads to the fixed number of places, giving 7.730 under the
            // default three.
            output.Add("=" + MathTools.RoundStr(h, false) + "m");
            return output;
        }
    }

    public class ErectSlopeHeight:BasicClass
    {
        public double K=1.25;
        public double density = 18.2;
        public double angle = 20.0;   //内摩擦角为角度单位
        public double c = 14.5;
        public double q = 4.5;
        public double h;

        public override void calculation()
        {
            // The angle 45° - φ/2 is formed in degrees before conversion. With the defaults it is
            // 35° and tan ≈ 0.7002, so h = 29 / (1.25·18.2·0.7002) - 4.5/18.2 ≈ 1.821 - 0.247 ≈
            // 1.573.
            double rj = 45.0 - angle / 2;
            rj = MathTools.Deg2Rad(rj);

            h = 2 * c / (K * density * Math.Tan(rj)) - q / density;
        }

        public override List<string> simpleResultOutput()
        {
            List<string> output = new List<string>();
            output.Add("土方直立壁的最大开挖高度h");
            output.Add("=" + MathTools.RoundStr(h, false) + "m");
            return output;
        }
    }

    public class EarthworkQuantity:BasicClass
    {
        public enum CalculatinType
        {
            V1ToV2,
            V1ToV3,
            V2ToV1,
            V3ToV1,
            V2ToV3,
            V3ToV2
        }

        /// <summary>
        /// type decides which volume fields are inputs and which ones calculation() overwrites. V1
        /// is the hub, so the two cases that relate V2 and V3 first rebuild V1 and overwrite it.
        /// </summary>
        public CalculatinType type = CalculatinType.V1ToV2;
        public double K1 = 1.16;
        public double K2 = 1.03;
        public double V1 = 1.0;
        public double V2 = 1.0;
        public double V3 = 1.0;

        public override void calculation()
        {
            switch (type)
            {
                case CalculatinType.V1ToV2:
                    V2 = V1 * K1;
                    break;
                case CalculatinType.V1ToV3:
                    V3 = V1 * K2;
                    break;
                case CalculatinType.V2ToV1:
                    V1 = V2 / K1;
                    break;
                case CalculatinType.V3ToV1:
                    V1 = V3 / K2;
                    break;
                // With V2 = 1 and the default factors, V1 = 1/1.16 ≈ 0.862 and V3 ≈ 0.862 × 1.03 ≈
                // 0.888. V1 is left holding the intermediate value.
                case CalculatinType.V2ToV3:
                    V1 = V2 / K1;
                    V3 = V1 * K2;
                    break;
                case CalculatinType.V3ToV2:
                    V1 = V3 / K2;
                    V2 = V1 * K1;
                    break;
            }
        }

        public override List<string> simpleResultOutput()
        {
            List<string> output = new List<string>();
            // The printed lines follow the same switch on type, so they match the stored results
            // only if type has not changed since calculation().
            switch (type)
            {
                case CalculatinType.V1ToV2:
                    output.Add("V2 = V1 × K1");
                    output.Add("=" + MathTools.RoundStr(V2, false) + "m³");
                    break;
                case CalculatinType.V1ToV3:
                    output.Add("V3 = V1 × K2");
                    output.Add("=" + MathTools.RoundStr(V3, false) + "m³");
                    break;
                case CalculatinType.V2ToV1:
                    output.Add("V1 = V2 / K1");
                    output.Add("=" + MathTools.RoundStr(V1, false) + "m³");
                    break;
                case CalculatinType.V3ToV1:
                    output.Add("V1 = V3 / K2");
                    output.Add("=" + MathTools.RoundStr(V1, false) + "m³");
                    break;
                case CalculatinType.V2ToV3:
                    output.Add("V1 = V2 / K1");
                    output.Add("=" + MathTools.RoundStr(V1, false) + "m³");
                    output.Add("V3 = V1 × K2");
                    output.Add("=" + MathTools.RoundStr(V3, false) + "m³");
                    break;
                case CalculatinType.V3ToV2:
                    output.Add("V1 = V3 / K2");
                    output.Add("=" + MathTools.RoundStr(V1, false) + "m³");
                    output.Add("V2 = V1 × K1");
                    output.Add("=" + MathTools.RoundStr(V2, false) + "m³");
                    break;
            }
            return output;
        }
    }
    public class BrakeLoadForFIL: BasicClass
    {
        public double W = 2.245;
        public double a = 1.3;
        public double F;
        /// <summary>
        /// W is scaled up by 1000 and F divided by 1000 again, so numerically F equals W × a: 2.245
        /// × 1.3 ≈ 2.92.
        /// </summary>
        public override void calculation()
        {
            double M = W * 1000;
            F = M * a / 1000.0;
        }

        public override List<string> simpleResultOutput()
        {
            List<string> output = new List<string>();
            output.Add("机动翻斗车刹车时的水平力F=Ma");
            output.Add("=" + MathTools.RoundStr(F, false)+"kN");
            return output;
        }

    }

    public class BucketImpactLoad:BasicClass
    {
        public double W = 24.0;
        public double h = 1.5;
        public double T = 5;
        public double F;

        public override void calculation()
        {
            // For h = 1.5, √(2·9.8·h) ≈ 5.422, so with the defaults F = 24 × 5.422 / (5 × 9.8) ≈
            // 2.656.
            F = W * Math.Sqrt(2.0 * 9.8 * h) / (T * 9.8);
        }

        public override List<string> simpleResultOutput()
        {
            List<string> output = new List<string>();
            output.Add("混凝土吊斗车卸料时的冲击力F=");
            output.Add("=" + MathTools.RoundStr(F, false)+"kN");
            return output;
        }
    }
    public class PumpImpactLoad : BasicClass
    {
        public double Q = 55.0;
        public double density = 24.0;
        public double b = 2.0;
        public double D=0.125;
        public double h = 1.5;
        /// <summary>
        /// A is computed from D on every read, so changing D needs no extra step; D = 0.125 gives A
        /// ≈ 0.01227.
        /// </summary>
        public double A
        {
            get
            {
                return D * D * Math.PI / 4;
            }
        }
        public double Ftmax;

        public override void calculation()
        {
            // Q is entered in m³/h and changed to m³/s here before the formula uses it.
            double q = Q / 3600;   //化为s

            // With the defaults, q ≈ 0.015278, 2q/A ≈ 2.490 and √(2·9.8·1.5) ≈ 5.422, so Ftmax ≈
            // (24/9.8) × 2 × 0.015278 × 7.912 ≈ 0.592.
            Ftmax = (density/9.8) * b *q * (2 * q / A + Math.Sqrt(2 * 9.8 * h));
        }

        public override List<string> simpleResultOutput()
        {
            List<string> output = new List<string>();
            output.Add("泵送混凝土出料口对水平模板的冲击力");
            output.Add("Ftmax=" + MathTools.RoundStr(Ftmax, false)+"kN");
            return output;
        }
    }

    public class FormLateralPressure:BasicClass
    {
        public enum TimeType
        {
            WithData,
            WithoutData,    //没有凝结时间的实测数据，按t0=200/(T+15)计算
        }

        public double densityc = 25.0;
        /// <summary>
        /// The timeType setter computes t0 from the T held at that moment, and calculation()
        /// repeats the formula so that a later change to T is still picked up. With WithData, t0 is
        /// left as entered.
        /// </summary>
        private TimeType m_timeType = TimeType.WithoutData;
        [System.Xml.Serialization.XmlIgnore]
        public TimeType timeType
        {
            get { return m_timeType;}
            set
            {
                m_timeType=value;
                if(m_timeType==TimeType.WithoutData) t0=200/(T+15);
            }
        }
        public double t0 = 5.0; //控制混凝土对模板侧面静压力的初凝时间
        public double T = 20.0;
        public double V = 2.5;
        public double H = 4.5;
        public enum SlumpType
        {
            From50to90,
            From90to130,
            From130to180,
            UserDefine
        }
        private SlumpType m_slumpType = SlumpType.From50to90;
        [System.Xml.Serialization.XmlIgnore]
        public SlumpType slumpType
        {
            get { return m_slumpType; }
            set
            {
                // UserDefine leaves b as entered; each of the other slump ranges writes its fixed
                // b.
                m_slumpType=value;
                switch (slumpType)
                {
                    case SlumpType.From50to90:
                        b = 0.85;
                        break;
                    case SlumpType.From90to130:
                        b = 0.90;
                        break;
                    case SlumpType.From130to180:
                        b = 1.00;
                        break;
                }
            }
        }
        public double b = 0.85;
        public double F;
        public double h;

        public override void calculation()
        {
            if (m_timeType == TimeType.WithoutData) t0 = 200 / (T + 15);
            // With the defaults, t0 = 200/35 ≈ 5.714, f1 = 0.28 × 25 × 5.714 × 0.85 × √2.5 ≈ 53.76
            // and f2 = 25 × 4.5 = 112.5. F therefore takes f1, and h = 53.76 / 25 ≈ 2.150.
            double f1 = 0.28 * densityc * t0 * b * Math.Sqrt(V);
            double f2 = densityc * H;

            F = (f1 < f2) ? f1 : f2;
            h = F / densityc;
        }

        public override List<string> simpleResultOutput()
        {
            List<string> output = new List<string>();
            output.Add("混凝土作用于模板的最大侧压力标准值F");
            output.Add("=min{0.28γct0β√V,γcH}");
            output.Add("=" + MathTools.RoundStr(F, false)+"kN/㎡");
            output.Add("有效压头高度h=F/γc");
            output.Add("=" + MathTools.RoundStr(h, false)+"m");
            return output;
        }
    }

    public class FormworkConsumption : BasicClass
    {
        public enum CalculationType
        {
            CircleColumn,
            RectangleColumn,
            RectangleBeam,
            Slab,
            Wall,
            UserDefine
        }
        public CalculationType type = CalculationType.CircleColumn;
        public double A = 100;     //模板的接触面积
        public double V = 20;      //构件体积
        public double a = 0.6;     //混凝土结构宽度
        public double b = 0.3;     //混凝土结构高度
        public double h = 0.6;     //矩形梁的截面高度
        public double d = 0.1;     //混凝土结构的直径 
        public double d1 = 0.3;    //混凝土结构的厚度 
        public double U;

        public override void calculation()
        {
            // Each type reads only its own dimensions. The defaults give 40 for CircleColumn
            // (4/0.1), 10 for RectangleColumn (2×0.9/0.18), about 8.333 for RectangleBeam
            // (1.5/0.18), about 3.333 for Slab, about 6.667 for Wall and 5 for UserDefine
            // (100/20).
            switch (type)
            {
                case CalculationType.CircleColumn:
                    U = 4 / d;
                    break;
                case CalculationType.RectangleColumn:
                    U = 2 * (a + b) / (a * b);
                    break;
                case CalculationType.RectangleBeam:
                    U = (2 * h + b) / (b * h);
                    break;
                case CalculationType.Slab:
                    U = 1 / d1;
                    break;
                case CalculationType.Wall:
                    U = 2 / d1;
                    break;
                case CalculationType.UserDefine:
                    U = A / V;
                    break;
            }
        }

        public override List<string> simpleResultOutput()
        {
            List<string> output = new List<string>();
            output.Add("每1m³混凝土结构的模板用量U");
            // The printed formula line is A/V for every type, whichever expression produced U.
            output.Add("=A/V");
            output.Add("="+MathTools.RoundStr(U,false)+"㎡/m³");
            return output;
        }
    }

    public class ReinforementJointLapLength : BasicClass
    {
        public double d = 24.0;
        public double percentageArea = 50.0;
        public EarthquakeType earthquakeType = EarthquakeType.None;
        /// <summary>
        /// Choosing a bar type overwrites fy from MaterialTable, and choosing a concrete grade
        /// overwrites ft. A value typed into fy or ft afterwards is kept, because nothing
        /// recomputes them later. The defaults HRB335/300 and C30/1.43 agree with those tables.
        /// </summary>
        private SteelBarType m_barType = SteelBarType.HRB335;
        [System.Xml.Serialization.XmlIgnore]
        public SteelBarType barType
        {
            get
            { return m_barType; }
            set 
            { m_barType = value; fy = MaterialTable.getFyOfSteelBar(m_barType); }
        }
        public double fy = 300;
        private ConcreteType m_concreteType = ConcreteType.C30;
        [System.Xml.Serialization.XmlIgnore]
        public ConcreteType concreteType
        {
            get { return m_concreteType; }
            set
            {
                m_concreteType=value;
                ft= MaterialTable.getFtOfConcrete(m_concreteType);
            }
        }
        public double ft = 1.43;
        public bool isEpoxyResin = false;
        public bool isDeflected = false;
        public bool isCSmall = false;   
        public double c = 5.0;
        public double ll;
        public double multiple;
        public double coef;

        public override void calculation()
        {
            ReinforementAnchorageLength ral = new ReinforementAnchorageLength();
            ral.d = d;
            ral.earthquakeType = earthquakeType;
            // fy and ft are written after barType and concreteType, so the values held here are
            // the last ones ral receives, whatever its own setters fill in.
            ral.barType = barType;
            ral.fy = fy;
            ral.concreteType = concreteType;
            ral.ft = ft;

            ral.isEpoxyResin = isEpoxyResin;
            ral.isDeflected = isDeflected;
            ral.isCSmall = isCSmall;
            ral.c = c;

            // coef is read for percentageArea against the points 25, 50 and 100, paired with 1.2,
            // 1.4 and 1.6.
            InterpolationTools it = new InterpolationTools(3);
            it.setParas(new double[] { 25, 50, 100 });
            it.setValues(new double[] { 1.2, 1.4, 1.6 });
            coef = it.getValue(percentageArea);

            // ral.calculation() runs only after every input has been copied, so ral.multiple
            // reflects this object's values.
            ral.calculation();
            // ll is coef times ral's multiple of d. For instance, coef 1.4 with a multiple of 35
            // gives ll = 49d, which is 1176 when d = 24.
            ll = coef * ral.multiple * d;
            // The lap length in d is rounded to a whole number, with halves going up. The printed
            // length is multiple×d, and the 300 mm check in the output uses that same figure.
            multiple = Math.Round(ll / d, 0, MidpointRounding.AwayFromZero);
        }

        public override List<string> simpleResultOutput()
        {
            List<string> output = new List<string>();
            // Only None and the four seismic grades add the formula lines; any other
            // earthquakeType value goes straight to the multiple lines.
            switch (earthquakeType)
            {
                case EarthquakeType.None:
                    output.Add("受拉钢筋的绑扎搭接长度ll=ζl×la");
                    output.Add("="+MathTools.SimplifyRoundStr(coef)+"la");
                    break;
                case EarthquakeType.One:
                case EarthquakeType.Two:
                case EarthquakeType.Three:
                case EarthquakeType.Four:
                    output.Add("受拉钢筋的抗震绑扎搭接长度llE=ζllaE");
                    output.Add("=" + MathTools.SimplifyRoundStr(coef) + "laE");
                    break;
            }
            // multiple is concatenated directly rather than through MathTools, and since it was
            // rounded to 0 places it prints as a whole number such as 49.
            output.Add("="+multiple+"d");
            // The 300 check uses the rounded multiple × d rather than ll, so 49 × 24 = 1176 prints
            // with ≥300mm.
            if (multiple * d >= 300) output.Add("="+MathTools.RoundStr(multiple*d,true)+"mm≥300mm");
            else output.Add("="+MathTools.RoundStr(multiple * d, true) + "mm＜300mm");

            return output;
        }
    }
}
