/*
 * Converts lengths, powers of length and masses into display units held in static fields. Every
 * length conversion first turns the value into millimetres, raised to the same power, from the
 * given source unit. It then divides by the target unit once per power. Mass conversions pass
 * through grams the same way. The unit fields are shared mutable state, so changing one alters
 * every later conversion and unit label.
 */
namespace Algorithm
{
    public enum LengthUnit
    {
        mm,
        cm,
        dm,
        m,
        inch,
        ft
    }
    public enum MassUnit
    {
        g,
        kg,
        t,
        lb,//0.4536公斤
        lt,//英制长吨，1016公斤
        st,//美制吨
    };
    public static class UnitTools
    {
        /// <summary>
        /// These defaults are the targets for size, area and property conversions. Each can be
        /// changed at run time.
        /// </summary>
        public static LengthUnit SectionSizeUnit = LengthUnit.mm;
        public static LengthUnit SectionAreaUnit = LengthUnit.cm;
        public static LengthUnit SectionPropertyUnit = LengthUnit.cm;
        public static MassUnit MassUnit = MassUnit.kg;

        public static string SectionSizeUnitStr
        {
            get
            {
                // Enum ToString() returns the member name, so every unit prints as its name except
                // inch, which shows as "in".
                if (SectionSizeUnit == LengthUnit.inch)
                {
                    return "in";
                }
                else
                {
                    return SectionSizeUnit.ToString();
                }
            }
        }
        public static string SectionAreaUnitStr
        {
            get
            {
                if (SectionAreaUnit == LengthUnit.inch)
                {
                    return "in";
                }
                else
                {
                    return SectionAreaUnit.ToString();
                }
            }
        }
        public static string SectionPropertyUnitStr
        {
            get
            {
                if (SectionPropertyUnit == LengthUnit.inch)
                {
                    return "in";
                }
                else
                {
                    return SectionPropertyUnit.ToString();
                }
            }
        }
        /// <summary>
        /// This has no special case: every mass unit prints as its enum member name.
        /// </summary>
        public static string MassUnitStr
        {
            get
            {
                return MassUnit.ToString();
            }
        }

        /// <summary>
        /// value：数值，以默认单位表示长度
        /// originalUnit：默认单位
        /// </summary>
        public static double ConvertLength(double value, LengthUnit originalUnit = LengthUnit.mm)
        {
            // Example: ConvertLength(1.5, LengthUnit.m) gives 1500 mm, which stays 1500 when
            // SectionSizeUnit is mm and becomes 150 for cm.
            double mm = ConvertLengthIntomm(value, originalUnit);
            return ConvertLengthmmIntoSizeUnit(mm);
        }
        /// <summary>
        /// This converts a single power of length, like ConvertLength, but the source defaults to
        /// cm and the target is SectionPropertyUnit rather than SectionSizeUnit.
        /// </summary>
        public static double ConvertLength_2(double value, LengthUnit originalUnit = LengthUnit.cm)
        {
            double mm = ConvertLengthIntomm(value, originalUnit);
            return ConvertLengthmmIntoPropertyUnit_2(mm);
        }
        /// <summary>
        /// This handles area: the source factor is applied twice and the area unit divisor twice. 1
        /// m² becomes 1,000,000 mm², then 10,000 cm² with the default area unit.
        /// </summary>
        public static double ConvertLength2(double value, LengthUnit originalUnit = LengthUnit.cm)
        {
            double mm = ConvertLength2Intomm(value, originalUnit);
            return ConvertLength2mmIntoAreaUnit(mm);
        }
        /// <summary>
        /// This handles cubic length using SectionPropertyUnit. 1 m³ becomes 10⁹ mm³, then 10⁶ cm³
        /// with the default property unit.
        /// </summary>
        public static double ConvertLength3(double value, LengthUnit originalUnit = LengthUnit.cm)
        {
            double mm = ConvertLength3Intomm(value, originalUnit);
            return ConvertLength3mmIntoPropertyUnit(mm);
        }
        /// <summary>
        /// This handles fourth power. With both units at cm, 1 becomes 10⁴ mm⁴ and then returns to
        /// 1.
        /// </summary>
        public static double ConvertLength4(double value, LengthUnit originalUnit = LengthUnit.cm)
        {
            double mm = ConvertLength4Intomm(value, originalUnit);
            return ConvertLength4mmIntoPropertyUnit(mm);
        }
        /// <summary>
        /// This handles sixth power. The mm factor is applied six times, then the property divisor
        /// four times plus twice.
        /// </summary>
        public static double ConvertLength6(double value, LengthUnit originalUnit = LengthUnit.cm)
        {
            double mm = ConvertLength6Intomm(value, originalUnit);
            return ConvertLength6mmIntoPropertyUnit(mm);
        }
        /// <summary>
        /// mm and any unlisted unit fall through unchanged. Inch multiplies by 25.4 and ft by
        /// 304.8.
        /// </summary>
        private static double ConvertLengthIntomm(double value, LengthUnit originalUnit)
        {
            switch (originalUnit)
            {
                case LengthUnit.cm:
                    value *= 10;
                    break;
                case LengthUnit.dm:
                    value *= 100;
                    break;
                case LengthUnit.m:
                    value *= 1000;
                    break;
                case LengthUnit.inch:
                    value *= 254.0 / 10;
                    break;
                case LengthUnit.ft:
                    value *= 254.0 * 12 / 10;
                    break;
            }
            return value;
        }
        /// <summary>
        /// Repeating the one-dimensional factor n times raises it to the nth power, which is what
        /// area and higher-power quantities need.
        /// </summary>
        private static double ConvertLength2Intomm(double value, LengthUnit originalUnit)
        {
            value = ConvertLengthIntomm(value, originalUnit);
            value = ConvertLengthIntomm(value, originalUnit);
            return value;
        }
        private static double ConvertLength3Intomm(double value, LengthUnit originalUnit)
        {
            value = ConvertLengthIntomm(value, originalUnit);
            value = ConvertLengthIntomm(value, originalUnit);
            value = ConvertLengthIntomm(value, originalUnit);
            return value;
        }
        private static double ConvertLength4Intomm(double value, LengthUnit originalUnit)
        {
            value = ConvertLengthIntomm(value, originalUnit);
            value = ConvertLengthIntomm(value, originalUnit);
            value = ConvertLengthIntomm(value, originalUnit);
            value = ConvertLengthIntomm(value, originalUnit);
            return value;
        }
        private static double ConvertLength6Intomm(double value, LengthUnit originalUnit)
        {
            value = ConvertLengthIntomm(value, originalUnit);
            value = ConvertLengthIntomm(value, originalUnit);
            value = ConvertLengthIntomm(value, originalUnit);
            value = ConvertLengthIntomm(value, originalUnit);
            value = ConvertLengthIntomm(value, originalUnit);
            value = ConvertLengthIntomm(value, originalUnit);
            return value;
        }
        /// <summary>
        /// This reverses ConvertLengthIntomm using the shared SectionSizeUnit. mm returns the value
        /// unchanged.
        /// </summary>
        private static double ConvertLengthmmIntoSizeUnit(double value)
        {
            switch (SectionSizeUnit)
            {
                case LengthUnit.cm:
                    value /= 10;
                    break;
                case LengthUnit.dm:
                    value /= 100;
                    break;
                case LengthUnit.m:
                    value /= 1000;
                    break;
                case LengthUnit.inch:
                    value /= 254.0 / 10;
                    break;
                case LengthUnit.ft:
                    value /= 254.0 * 12 / 10;
                    break;
            }
            return value;
        }
        /// <summary>
        /// The divisors here are the same as in ConvertLengthmmIntoPropertyUnit, applied once.
        /// </summary>
        private static double ConvertLengthmmIntoPropertyUnit_2(double value)
        {
            switch (SectionPropertyUnit)
            {
                case LengthUnit.cm:
                    value /= 10;
                    break;
                case LengthUnit.dm:
                    value /= 100;
                    break;
                case LengthUnit.m:
                    value /= 1000;
                    break;
                case LengthUnit.inch:
                    value /= 254.0 / 10;
                    break;
                case LengthUnit.ft:
                    value /= 254.0 * 12 / 10;
                    break;
            }
            return value;
        }
        private static double ConvertLengthmmIntoPropertyUnit(double value)
        {
            switch (SectionPropertyUnit)
            {
                case LengthUnit.cm:
                    value /= 10;
                    break;
                case LengthUnit.dm:
                    value /= 100;
                    break;
                case LengthUnit.m:
                    value /= 1000;
                    break;
                case LengthUnit.inch:
                    value /= 254.0 / 10;
                    break;
                case LengthUnit.ft:
                    value /= 254.0 * 12 / 10;
                    break;
            }
            return value;
        }
        private static double ConvertLength2mmIntoPropertyUnit(double value)
        {
            value = ConvertLengthmmIntoPropertyUnit(value);
            value = ConvertLengthmmIntoPropertyUnit(value);
            return value;
        }
        /// <summary>
        /// The two identical switches divide by the area unit twice. For cm that is 10 × 10 = 100
        /// per mm² to cm² step.
        /// </summary>
        private static double ConvertLength2mmIntoAreaUnit(double value)
        {
            switch (SectionAreaUnit)
            {
                case LengthUnit.cm:
                    value /= 10;
                    break;
                case LengthUnit.dm:
                    value /= 100;
                    break;
                case LengthUnit.m:
                    value /= 1000;
                    break;
                case LengthUnit.inch:
                    value /= 254.0 / 10;
                    break;
                case LengthUnit.ft:
                    value /= 254.0 * 12 / 10;
                    break;
            }
            switch (SectionAreaUnit)
            {
                case LengthUnit.cm:
                    value /= 10;
                    break;
                case LengthUnit.dm:
                    value /= 100;
                    break;
                case LengthUnit.m:
                    value /= 1000;
                    break;
                case LengthUnit.inch:
                    value /= 254.0 / 10;
                    break;
                case LengthUnit.ft:
                    value /= 254.0 * 12 / 10;
                    break;
            }
            return value;
        }
        private static double ConvertLength3mmIntoPropertyUnit(double value)
        {
            value = ConvertLengthmmIntoPropertyUnit(value);
            value = ConvertLengthmmIntoPropertyUnit(value);
            value = ConvertLengthmmIntoPropertyUnit(value);
            return value;
        }
        private static double ConvertLength4mmIntoPropertyUnit(double value)
        {
            value = ConvertLengthmmIntoPropertyUnit(value);
            value = ConvertLengthmmIntoPropertyUnit(value);
            value = ConvertLengthmmIntoPropertyUnit(value);
            value = ConvertLengthmmIntoPropertyUnit(value);
            return value;
        }
        /// <summary>
        /// Four property divisions followed by two more make up the sixth power, matching the six
        /// multiplications in ConvertLength6Intomm.
        /// </summary>
        private static double ConvertLength6mmIntoPropertyUnit(double value)
        {
            value = ConvertLength4mmIntoPropertyUnit(value);
            value = ConvertLength2mmIntoPropertyUnit(value);
            return value;
        }
        /// <summary>
        /// value:数值，以默认质量单位表示
        /// originalUnit：默认质量单位
        /// </summary>
        public static double ConvertMass(double value, MassUnit originalUnit = MassUnit.kg)
        {
            // Example: ConvertMass(2, MassUnit.t) gives 2,000,000 g, which is 2000 with the
            // default kg target.
            double g = ConvertMassIntog(value, originalUnit);
            return ConvertMassgIntoMassUnit(g);
        }

        private static double ConvertMassIntog(double value, MassUnit originalUnit)
        {
            // g and any unlisted unit keep their value. The pound, long ton and short ton factors
            // are their exact gram equivalents.
            switch (originalUnit)
            {
                case MassUnit.kg:
                    value *= 1000;
                    break;
                case MassUnit.t:
                    value *= 1000000;
                    break;
                case MassUnit.lb:
                    value *= 453.59237;
                    break;
                case MassUnit.lt:
                    value *= 1016046.9088;
                    break;
                case MassUnit.st:
                    value *= 907184.74;
                    break;
            }
            return value;
        }
        private static double ConvertMassgIntoMassUnit(double value)
        {
            // The divisors mirror the factors in ConvertMassIntog, so converting a value to the
            // same unit returns it unchanged.
            switch (MassUnit)
            {
                case MassUnit.kg:
                    value /= 1000;
                    break;
                case MassUnit.t:
                    value /= 1000000;
                    break;
                case MassUnit.lb:
                    value /= 453.59237;
                    break;
                case MassUnit.lt:
                    value /= 1016046.9088;
                    break;
                case MassUnit.st:
                    value /= 907184.74;
                    break;
            }
            return value;
        }
    }
}
