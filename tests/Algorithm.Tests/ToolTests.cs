/*
 * Checks MathTools rounding, formatting and angle conversions, UnitTools conversions into its
 * shared target units, and InterpolationTools lookups. UnitTools keeps those target units in
 * static properties. The unit test therefore saves them first and restores them in finally, even
 * when an assert fails.
 */
using System;
using Algorithm;
using Xunit;

namespace Algorithm.Tests
{
    public class ToolTests
    {
        [Fact]
        public void MathToolsRoundAndFormat()
        {
            // Values round to three decimals. RoundStr pads to three places unless its second
            // argument trims trailing zeros.
            Assert.Equal(2.5, MathTools.Round(2.4996));
            Assert.Equal("2.500", MathTools.RoundStr(2.4996));
            Assert.Equal("2.5", MathTools.RoundStr(2.4996, true));
            // Positive values get a plus sign and zero gets none.
            Assert.Equal("+1.500", MathTools.RoundStrWithSymbol(1.5));
            Assert.Equal("0.000", MathTools.RoundStrWithSymbol(0));
            Assert.Equal("-1.500", MathTools.RoundStrWithSymbol(-1.5));
            // 3.9 gives 1/3, so the denominator is cut to a whole number, not rounded.
            Assert.Equal("1/3", MathTools.FractionStr(3.9));
            Assert.Equal(6, MathTools.Sum(new double[] { 1, 2, 3 }));
            Assert.Equal(5, MathTools.SqrtSumOfSquares(3, 4));
            Assert.Equal(4, MathTools.SqrtDifferenceOfSquares(5, 3));
        }

        [Fact]
        public void MathToolsConvertAnglesBothWays()
        {
            Assert.Equal(Math.PI, MathTools.Deg2Rad(180), 12);
            Assert.Equal("3.142", MathTools.Deg2RadStr(180));
            Assert.Equal("45", MathTools.Rad2DegStr(Math.PI / 4, true));
            // 60 seconds carry into the next minute, so 179°59′60″ is exactly 180°, i.e. π.
            Assert.Equal(Math.PI, MathTools.Sexagesimal2Rad(179, 59, 60), 12);
            Assert.Equal(1.51, MathTools.Sexagesimal2Decimal(1, 30, 36), 12);
            // A negative part makes the whole value negative. When degrees are 0, the sign can
            // come from minutes or seconds.
            Assert.Equal(-1.51, MathTools.Sexagesimal2Decimal(-1, 30, 36), 12);
            Assert.Equal(-0.5, MathTools.Sexagesimal2Decimal(0, -30, 0), 12);
            Assert.Equal(-0.01, MathTools.Sexagesimal2Decimal(0, 0, -36), 12);
            Assert.Equal(new[] { 1, 30, 36 }, MathTools.Decimal2Sexagesimal(1.51));
            Assert.Equal("-1°30′36″", MathTools.Decimal2SexagesimalStr(-1.51));
            // Formatting puts the sign on the first nonzero part, so −0.5° prints as 0°-30′0″.
            Assert.Equal("0°-30′0″", MathTools.Decimal2SexagesimalStr(-0.5));
            // Just under 11° carries through seconds and minutes to 11°0′0″.
            Assert.Equal("11°0′0″", MathTools.Decimal2SexagesimalStr(10 + 59 / 60.0 + 59.9999 / 3600));
            Assert.Equal("45°0′0″", MathTools.Rad2SexagesimalDegStr(Math.PI / 4));
        }

        [Fact]
        public void UnitToolsConvertIntoTheSharedUnits()
        {
            LengthUnit size = UnitTools.SectionSizeUnit;
            LengthUnit area = UnitTools.SectionAreaUnit;
            LengthUnit property = UnitTools.SectionPropertyUnit;
            MassUnit mass = UnitTools.MassUnit;
            try
            {
                // With the saved defaults the targets work out as mm for length, cm for area and
                // section properties, and kg for mass. So 1 m gives 1000, 1 m² gives 10000, 1 dm³
                // gives 1000 and 1 m⁶ gives 1e12.
                Assert.Equal(1000, UnitTools.ConvertLength(1, LengthUnit.m), 9);
                Assert.Equal(10000, UnitTools.ConvertLength2(1, LengthUnit.m), 9);
                Assert.Equal(1000, UnitTools.ConvertLength3(1, LengthUnit.dm), 9);
                Assert.Equal(Math.Pow(2.54, 4), UnitTools.ConvertLength4(1, LengthUnit.inch), 9);
                Assert.Equal(1e12, UnitTools.ConvertLength6(1, LengthUnit.m), 0);
                Assert.Equal(30.48, UnitTools.ConvertLength_2(1, LengthUnit.ft), 9);
                Assert.Equal(0.45359237, UnitTools.ConvertMass(1, MassUnit.lb), 12);

                UnitTools.SectionSizeUnit = LengthUnit.inch;
                UnitTools.SectionAreaUnit = LengthUnit.mm;
                UnitTools.SectionPropertyUnit = LengthUnit.m;
                UnitTools.MassUnit = MassUnit.lb;
                // The one-argument overloads take the default source unit: 50.8 mm is 2 in, 1 cm²
                // is 100 mm² and 1e6 cm³ is 1 m³.
                Assert.Equal(2, UnitTools.ConvertLength(50.8), 9);
                Assert.Equal("in", UnitTools.SectionSizeUnitStr);
                Assert.Equal(100, UnitTools.ConvertLength2(1), 9);
                Assert.Equal(1, UnitTools.ConvertLength3(1e6), 9);
                Assert.Equal(0.01, UnitTools.ConvertLength_2(1, LengthUnit.cm), 12);
                // With lb as the target, a long ton is 2240 and a short ton 2000.
                Assert.Equal(2240, UnitTools.ConvertMass(1, MassUnit.lt), 9);
                Assert.Equal(2000, UnitTools.ConvertMass(1, MassUnit.st), 9);
                Assert.Equal("lb", UnitTools.MassUnitStr);
            }
            finally
            {
                UnitTools.SectionSizeUnit = size;
                UnitTools.SectionAreaUnit = area;
                UnitTools.SectionPropertyUnit = property;
                UnitTools.MassUnit = mass;
            }
        }

        [Theory]
        [InlineData(15, 75)]
        [InlineData(-5, 0)]
        [InlineData(25, 50)]
        public void InterpolationIsLinearInsideAndClampedOutside(double para, double expected)
        {
            // The three points are (0,0), (10,100) and (20,50). 15 lies midway and gives 75, while
            // −5 and 25 clamp to the end values 0 and 50.
            InterpolationTools it = new InterpolationTools(3);
            it.setParas(0, 10, 20);
            it.setValues(0, 100, 50);
            Assert.Equal(expected, it.getValue(para), 9);
        }
    }
}
