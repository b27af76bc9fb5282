/*
 * Pins the results of the concrete, earthwork, formwork, load and storage-bin calculators. Each
 * test sets public input fields in an object initializer and calls calculation(). Only then does
 * it read the result fields and one line from simpleResultOutput() or resultOutput(). Results are
 * compared to 9 decimal places unless a smaller precision is passed. Most output lines show the
 * value with three decimals after an equals sign.
 */
using Algorithm;
using Xunit;

namespace Algorithm.Tests
{
    public class ConcreteAndEarthworkTests
    {
        [Fact]
        public void ConcretePouringGivesLayerTimeIntensityAndTotalTime()
        {
            // These inputs give whole-number results: t=2, Q=100 and T=10, where T equals V/Q =
            // 1000/100.
            ConcretePouring pouring = new ConcretePouring { F = 500, h = 0.4, t1 = 3, t2 = 1, V = 1000 };
            pouring.calculation();
            Assert.Equal(2, pouring.t, 9);
            Assert.Equal(100, pouring.Q, 9);
            Assert.Equal(10, pouring.T, 9);
            // Unlike most lines in this file, Q is printed here without decimals.
            Assert.Equal("混凝土的最大浇筑强度Q=100m³/h", pouring.simpleResultOutput()[1]);
        }

        [Fact]
        public void ConcreteTemperatureDeformationIsShownInMillimetres()
        {
            ConcreteTemperatureDeformation deformation = new ConcreteTemperatureDeformation { type = ConcreteTemperatureDeformation.CalculationType.Steel, deltat = 20, L = 50 };
            deformation.calculation();
            // 0.012 is the steel coefficient 0.000012 (asserted in RebarAndSupplyTests) times Δt
            // 20 times L 50. deltaL is held in metres, while the output line shows it as 12mm.
            Assert.Equal(0.012, deformation.deltaL, 9);
            Assert.Equal("=12mm", deformation.resultOutput()[2]);
        }

        [Fact]
        public void SideSlopeHeightFromDegrees()
        {
            // Angles are given in degrees. h is checked to 5 places and printed rounded to three
            // decimals as 8.146.
            SideSlopeHeight slope = new SideSlopeHeight { angle1 = 50, angle2 = 10, c = 12, density = 19 };
            slope.calculation();
            Assert.Equal(8.146287, slope.h, 5);
            Assert.Equal("=8.146m", slope.simpleResultOutput()[2]);
        }

        [Fact]
        public void ErectSlopeHeightUsesHalfTheFrictionAngle()
        {
            // q is zero. Output line [1] shows h=1.5396 rounded to 1.540, keeping the trailing
            // zero.
            ErectSlopeHeight slope = new ErectSlopeHeight { K = 1.5, density = 18, angle = 30, c = 12, q = 0 };
            slope.calculation();
            Assert.Equal(1.539601, slope.h, 5);
            Assert.Equal("=1.540m", slope.simpleResultOutput()[1]);
        }

        [Theory]
        [InlineData(EarthworkQuantity.CalculatinType.V1ToV2, "=15.120m³")]
        [InlineData(EarthworkQuantity.CalculatinType.V1ToV3, "=13.230m³")]
        [InlineData(EarthworkQuantity.CalculatinType.V2ToV1, "=10.500m³")]
        [InlineData(EarthworkQuantity.CalculatinType.V3ToV1, "=12.000m³")]
        [InlineData(EarthworkQuantity.CalculatinType.V2ToV3, "=11.025m³")]
        [InlineData(EarthworkQuantity.CalculatinType.V3ToV2, "=14.400m³")]
        public void EarthworkQuantityConvertsEachWay(EarthworkQuantity.CalculatinType type, string lastLine)
        {
            // All three volumes are 12.6, with K1=1.2 and K2=1.05, so each expected line is 12.6
            // scaled by the factors. ×1.2 gives 15.120, ×1.05 gives 13.230, ÷1.2 gives 10.500 and
            // ÷1.05 gives 12.000. ×1.05/1.2 gives 11.025 and ×1.2/1.05 gives 14.400.
            EarthworkQuantity earthwork = new EarthworkQuantity { type = type, K1 = 1.2, K2 = 1.05, V1 = 12.6, V2 = 12.6, V3 = 12.6 };
            earthwork.calculation();
            System.Collections.Generic.List<string> output = earthwork.simpleResultOutput();
            // Only the last output line is checked, so the test doesn't depend on how many lines
            // come before the result.
            Assert.Equal(lastLine, output[output.Count - 1]);
        }

        [Fact]
        public void BrakeLoadIsMassTimesDeceleration()
        {
            BrakeLoadForFIL brake = new BrakeLoadForFIL { W = 3, a = 2 };
            brake.calculation();
            // 3 × 2 gives F = 6, printed as 6.000kN.
            Assert.Equal(6, brake.F, 9);
            Assert.Equal("=6.000kN", brake.simpleResultOutput()[1]);
        }

        [Fact]
        public void BucketImpactLoadFromFallHeight()
        {
            BucketImpactLoad bucket = new BucketImpactLoad { W = 20, h = 2.5, T = 4 };
            bucket.calculation();
            // The expected value is kept as the fraction 140/39.2, about 3.5714, so the printed
            // line shows 3.571.
            Assert.Equal(140 / 39.2, bucket.F, 9);
            Assert.Equal("=3.571kN", bucket.simpleResultOutput()[1]);
        }

        [Fact]
        public void PumpImpactLoadTakesQPerHour()
        {
            // Q is given per hour, 36, as the test name states.
            PumpImpactLoad pump = new PumpImpactLoad { Q = 36, D = 0.1, h = 1.25 };
            pump.calculation();
            Assert.Equal(0.367162, pump.Ftmax, 5);
            Assert.Equal("Ftmax=0.367kN", pump.simpleResultOutput()[1]);
        }

        [Theory]
        [InlineData(FormLateralPressure.TimeType.WithoutData, 4, 70)]
        [InlineData(FormLateralPressure.TimeType.WithoutData, 1.5, 37.5)]
        [InlineData(FormLateralPressure.TimeType.WithData, 4, 56)]
        public void FormLateralPressureTakesTheSmallerPressure(FormLateralPressure.TimeType timeType, double H, double F)
        {
            // For H=4 the expected F is 70, below 25×H=100. For H=1.5 it is 25×1.5=37.5, so the
            // smaller value wins. WithData with t0=4 lowers F to 56. In every row h equals F/25.
            FormLateralPressure pressure = new FormLateralPressure { T = 25, V = 4, slumpType = FormLateralPressure.SlumpType.From130to180, timeType = timeType, t0 = 4, H = H };
            pressure.calculation();
            Assert.Equal(F, pressure.F, 9);
            Assert.Equal(F / 25, pressure.h, 9);
            Assert.Equal("=" + F.ToString("f3") + "kN/㎡", pressure.resultOutput()[2]);
        }

        [Theory]
        [InlineData(FormworkConsumption.CalculationType.CircleColumn, 20)]
        [InlineData(FormworkConsumption.CalculationType.RectangleColumn, 12)]
        [InlineData(FormworkConsumption.CalculationType.RectangleBeam, 10)]
        [InlineData(FormworkConsumption.CalculationType.Slab, 4)]
        [InlineData(FormworkConsumption.CalculationType.Wall, 8)]
        [InlineData(FormworkConsumption.CalculationType.UserDefine, 5)]
        public void FormworkConsumptionForEachShape(FormworkConsumption.CalculationType type, double U)
        {
            // Every shape gets the same inputs and only the type picks which of them are used. The
            // UserDefine row's 5 equals A/V = 50/10.
            FormworkConsumption formwork = new FormworkConsumption { type = type, a = 0.5, b = 0.25, h = 0.5, d = 0.2, d1 = 0.25, A = 50, V = 10 };
            formwork.calculation();
            Assert.Equal(U, formwork.U, 9);
            Assert.Equal("=" + U.ToString("f3") + "㎡/m³", formwork.simpleResultOutput()[2]);
        }

        [Theory]
        [InlineData(PyramidStorageBin.PyramidStorageBinType.General, 26 / 3.0, "角锥形料仓有效容积V=8.667m³")]
        [InlineData(PyramidStorageBin.PyramidStorageBinType.Mix, 26 / 3.0 + 9, "角锥形混合料仓有效容积V=17.667m³")]
        public void PyramidStorageBinVolume(PyramidStorageBin.PyramidStorageBinType type, double V, string line)
        {
            // With these inputs the Mix volume is the General one plus 9, and the first output
            // line names the kind of bin.
            PyramidStorageBin bin = new PyramidStorageBin { type = type, A = 1, B = 1, Aa = 3, Bb = 3, H = 2, H2 = 2, H1 = 1, K = 1 };
            bin.calculation();
            Assert.Equal(V, bin.V, 9);
            Assert.Equal(line, bin.simpleResultOutput()[0]);
        }

        [Theory]
        [InlineData(ConeStorageBin.ConeStorageBinType.General, 1, "料仓有效容积V=3.142m³")]
        [InlineData(ConeStorageBin.ConeStorageBinType.Mix, 2, "混合料仓有效容积V=6.283m³")]
        public void ConeStorageBinVolume(ConeStorageBin.ConeStorageBinType type, double timesPi, string line)
        {
            // With d=0 the expected volumes are whole multiples of π: π for General and 2π for
            // Mix.
            ConeStorageBin bin = new ConeStorageBin { type = type, D = 2, d = 0, H = 3, H2 = 3, H1 = 1, K = 1 };
            bin.calculation();
            Assert.Equal(timesPi * System.Math.PI, bin.V, 9);
            Assert.Equal(line, bin.simpleResultOutput()[0]);
        }
    }
}
