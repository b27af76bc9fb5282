/*
 * Covers rebar anchorage and lap lengths, bar substitution checks, and temporary water, power and
 * facility sizing for a site. Lengths are checked both as exact results and as printed lines.
 * There the multiple of d is rounded to a whole number, and the length in mm is that multiple
 * times d. Type properties fill their coefficients as soon as they are set. On switching to
 * UserDefine, some calculators keep the caller's value and others set a fixed one.
 */
using Algorithm;
using Xunit;

namespace Algorithm.Tests
{
    public class RebarAndSupplyTests
    {
        [Fact]
        public void BasicAnchorageLengthInWholeDiameters()
        {
            ReinforcementBasicAnchorageLength basic = new ReinforcementBasicAnchorageLength { sizeType = ReinforcementBasicAnchorageLength.SizeType.Smooth, barType = SteelBarType.HPB300, concreteType = ConcreteType.C30, d = 20 };
            basic.calculation();
            // la is 604.196 mm, about 30.2d, but the output prints 30d and 600mm = 30×20, so the
            // printed length follows the rounded multiple.
            Assert.Equal(604.196, basic.la, 2);
            Assert.Equal(new[] { "受拉钢筋的基本锚固长度lab", "=α×fy/ft×d", "=30d", "=600mm" }, basic.simpleResultOutput());
        }

        [Fact]
        public void AnchorageLengthWithoutFactors()
        {
            ReinforementAnchorageLength anchorage = new ReinforementAnchorageLength { d = 20, barType = SteelBarType.HRB400, concreteType = ConcreteType.C30 };
            anchorage.calculation();
            // The first line states the d<25 case, and 700mm = 35×20 is printed against the 200mm
            // lower limit.
            Assert.Equal(35, anchorage.multiple);
            Assert.Equal(new[] { "钢筋直径d＜25时，", "受拉钢筋的锚固长度la", "=35d", "=700mm≥200mm" }, anchorage.simpleResultOutput());
        }

        [Theory]
        [InlineData(28, EarthquakeType.None, false, false, false, 5, 1.1, "=1.1×lab")]
        [InlineData(20, EarthquakeType.One, false, false, false, 5, 1.15, "=1.15×lab")]
        [InlineData(20, EarthquakeType.Three, false, false, false, 5, 1.05, "=1.05×lab")]
        [InlineData(20, EarthquakeType.Four, false, false, false, 5, 1, "=lab")]
        [InlineData(20, EarthquakeType.None, true, false, false, 5, 1.25, "=1.25×lab")]
        [InlineData(20, EarthquakeType.None, false, true, false, 5, 1.1, "=1.1×lab")]
        [InlineData(20, EarthquakeType.None, false, false, true, 4, 0.75, "=0.75×lab")]
        [InlineData(20, EarthquakeType.None, false, false, true, 6, 1, "=lab")]
        [InlineData(28, EarthquakeType.Two, true, true, true, 3, 1.1 * 1.15 * 1.25 * 1.1 * 0.8, "=1.1×1.15×1.25×1.1×0.8×lab")]
        public void AnchorageFactorsMultiplyTheBasicLength(double d, EarthquakeType earthquake, bool epoxy, bool deflected, bool cSmall, double c, double factor, string chain)
        {
            // Bar and concrete types are left at their defaults, which give the base
            // 0.14×300/1.27×d seen in the expected la.
            ReinforementAnchorageLength anchorage = new ReinforementAnchorageLength { d = d, earthquakeType = earthquake, isEpoxyResin = epoxy, isDeflected = deflected, isCSmall = cSmall, c = c };
            anchorage.calculation();
            // Factors multiply in the order the chain shows. d=28 adds 1.1, earthquake grades One
            // and Two add 1.15, Three adds 1.05 and Four adds 1. Epoxy adds 1.25 and deflected
            // adds 1.1. With isCSmall the factor is 0.8 at c=3, 0.75 at c=4 and none at c=6. A
            // product of 1 prints as just lab.
            Assert.Equal(0.14 * 300 / 1.27 * d * factor, anchorage.la, 9);
            Assert.Equal(chain, anchorage.resultOutput()[2]);
        }

        [Fact]
        public void JointLapLengthInterpolatesTheLapFactor()
        {
            ReinforementJointLapLength lap = new ReinforementJointLapLength { percentageArea = 75, earthquakeType = EarthquakeType.Three };
            lap.calculation();
            // 75% lapped area sits between bands and gives ζ=1.5. 1128 = 47×24, so the bar here is
            // 24mm and ll=1116 is 46.5d, printed rounded up to 47d.
            Assert.Equal(1.5, lap.coef, 9);
            Assert.Equal(1116, lap.ll, 9);
            Assert.Equal(new[] { "受拉钢筋的抗震绑扎搭接长度llE=ζllaE", "=1.5laE", "=47d", "=1128mm≥300mm" }, lap.simpleResultOutput());
        }

        [Theory]
        [InlineData(true, "经计算，代换后的钢筋满足要求")]
        [InlineData(false, "经计算，代换后的钢筋不满足要求")]
        public void EqualStrengthCountsTheThirdGroupOnlyForTwoTypes(bool isTwoType, string verdict)
        {
            // Each group's strength is π·d²/4·n·fy: the second group gives 60000π and the third
            // adds 16²/4×360 = 23040π. By the same rule, the first group gives 72000π with
            // HRB400's 360, so only the sum that includes the third group passes.
            EqaulStrengthForRS strength = new EqaulStrengthForRS { d1 = 20, n1 = 2, barType1 = SteelBarType.HRB400, d2 = 20, n2 = 2, barType2 = SteelBarType.HRB335, d3 = 16, n3 = 1, barType3 = SteelBarType.HRB400, isTwoType = isTwoType };
            strength.calculation();
            Assert.Equal(isTwoType, strength.isRight);
            Assert.Equal(System.Math.PI * (isTwoType ? 83040 : 60000), strength.temp2, 6);
            Assert.Equal(verdict, strength.resultOutput()[2]);
        }

        [Fact]
        public void EqualAreaFailsWithLessArea()
        {
            // 2 bars of 20 give 628.319 mm² and 3 of 16 give 603.186, which is less, so the check
            // fails.
            EqaulAreaForRS area = new EqaulAreaForRS { d1 = 20, n1 = 2, d2 = 16, n2 = 3 };
            area.calculation();
            Assert.False(area.isRight);
            Assert.Equal(new[] { "628.319＞603.186", "∴代换后的钢筋不满足要求" }, area.simpleResultOutput());
        }

        [Fact]
        public void SpacingIsCutToAWholeMillimetre()
        {
            SpacingForRS spacing = new SpacingForRS { d1 = 10, s1 = 200, d2 = 12, barType2 = SteelBarType.HRB400 };
            spacing.calculation();
            // s2 is 345.6 but the line shows 345, so the spacing is cut down, not rounded, and
            // never exceeds the computed limit.
            Assert.Equal(345.6, spacing.s2, 9);
            Assert.Equal("代换后的钢筋间距s≤345mm", spacing.simpleResultOutput()[0]);
        }

        [Fact]
        public void TypeSettersFillTheirCoefficient()
        {
            // These asserts come before any calculation(), so the setters themselves fill fy, ft
            // and a.
            ReinforcementBasicAnchorageLength basic = new ReinforcementBasicAnchorageLength { barType = SteelBarType.HRB500, concreteType = ConcreteType.C40, sizeType = ReinforcementBasicAnchorageLength.SizeType.Screw };
            Assert.Equal(435, basic.fy);
            Assert.Equal(1.71, basic.ft, 5);
            Assert.Equal(0.13, basic.a);
            basic.sizeType = ReinforcementBasicAnchorageLength.SizeType.SevenSteelStrand;
            Assert.Equal(0.17, basic.a);

            // For soil type, UserDefine resets K to 1.15 even after the caller set 2.
            ConcreteSuppllyForUDW supply = new ConcreteSuppllyForUDW { soilType = ConcreteSuppllyForUDW.SoilType.GravelAndPebble };
            Assert.Equal(1.2, supply.K);
            supply.K = 2;
            supply.soilType = ConcreteSuppllyForUDW.SoilType.UserDefine;
            Assert.Equal(1.15, supply.K);

            // For pile type, UserDefine keeps the n the caller set.
            PenetrationForPP penetration = new PenetrationForPP { structureType = PenetrationForPP.StructureType.TemporaryStructure, pileType = PenetrationForPP.PileType.WoodWithMat };
            Assert.Equal(1.5, penetration.m);
            Assert.Equal(0.8, penetration.n);
            penetration.n = 3;
            penetration.pileType = PenetrationForPP.PileType.UserDefine;
            Assert.Equal(3, penetration.n);

            PeeningStressForPP peening = new PeeningStressForPP { peeningType = PeeningStressForPP.PeeningType.FreeFall };
            Assert.Equal(new[] { 1, 0.6 }, new[] { peening.a, peening.e });
            // For hammer type, UserDefine sets a=1.4 and e=0.8.
            peening.peeningType = PeeningStressForPP.PeeningType.UserDefine;
            Assert.Equal(new[] { 1.4, 0.8 }, new[] { peening.a, peening.e });

            FormLateralPressure pressure = new FormLateralPressure { slumpType = FormLateralPressure.SlumpType.From90to130 };
            Assert.Equal(0.9, pressure.b);
            pressure.b = 1.2;
            // Lateral pressure, pipe velocity and deformation coefficient all keep the caller's
            // value on UserDefine.
            pressure.slumpType = FormLateralPressure.SlumpType.UserDefine;
            Assert.Equal(1.2, pressure.b);

            DiameterForTWS diameter = new DiameterForTWS { waterType = DiameterForTWS.WaterType.FireProtection };
            Assert.Equal(2.5, diameter.v);
            diameter.v = 3;
            diameter.waterType = DiameterForTWS.WaterType.UserDefine;
            Assert.Equal(3, diameter.v);

            ConcreteTemperatureDeformation deformation = new ConcreteTemperatureDeformation { type = ConcreteTemperatureDeformation.CalculationType.Steel };
            Assert.Equal(0.000012, deformation.a);
            deformation.a = 0.00002;
            deformation.type = ConcreteTemperatureDeformation.CalculationType.UserDefine;
            Assert.Equal(0.00002, deformation.a);
        }

        [Theory]
        [InlineData(SystemForTWS.CalculationType.WaterTower, 21, "将水送至水塔时的扬程H")]
        [InlineData(SystemForTWS.CalculationType.WaterUser, 18, "将水直接送至用户时的扬程H")]
        public void PumpHeadToTowerOrUser(SystemForTWS.CalculationType type, double H, string line)
        {
            // The same inputs give 21 for the tower and 18 for direct supply to the user; the
            // first line names the case.
            SystemForTWS system = new SystemForTWS { type = type, Z1 = 10, Z2 = 2, H1 = 5, a = 3, sumOfLoss = 4, h = 1 };
            system.calculation();
            Assert.Equal(H, system.H, 9);
            Assert.Equal(line, system.simpleResultOutput()[0]);
        }

        [Theory]
        [InlineData(0, false, 3.429352, "当(q1+q2+q4+q4)＞q5时，")]
        [InlineData(10, false, 12.714676, "当(q1+q2+q4+q4)≤q5时，")]
        [InlineData(10, true, 11, "当(q1+q2+q4+q4)≤q5且现场面积小于5公顷时，")]
        public void WaterConsumptionWeighsFireDemand(double q5, bool isSmall, double Q, string line)
        {
            // Each list gets one entry, and comparing q5 with the summed other demands picks the
            // branch that the first output line states. q5=0 is below the 3.429 demand and q5=10
            // above it. isSmall lowers the result from 12.715 to 11.
            ConsumptionForTWS consumption = new ConsumptionForTWS { q5 = q5, isSmall = isSmall };
            consumption.nums1.Add(new MultiNumber(200, 300, 1));
            consumption.nums2.Add(new MultiNumber(2, 300));
            consumption.calculation();
            Assert.Equal(Q, consumption.Q, 5);
            Assert.Equal(line, consumption.simpleResultOutput()[0]);
        }

        [Fact]
        public void PipeDiameterFromFlowAndVelocity()
        {
            // d matches √(4Q/(π·v·1000)) = √(80/7854) ≈ 0.1009 with the FireProtection velocity
            // 2.5, printed as 0.101.
            DiameterForTWS diameter = new DiameterForTWS { waterType = DiameterForTWS.WaterType.FireProtection, Q = 20 };
            diameter.calculation();
            Assert.Equal(0.1009253, diameter.d, 6);
            Assert.Equal("现场临时供水网路需要管径d=0.101m", diameter.simpleResultOutput()[0]);
        }

        [Fact]
        public void TemporaryFacilitiesAreas()
        {
            TemporaryFacilities facilities = new TemporaryFacilities { basicWorkers = 1000, helpingWorkers = 100, managers = 50, families = 0, others = 0, noLivingPeople = 150 };
            facilities.calculation();
            // allLivingPeople 1000 equals 1000+100+50+0+0 minus the 150 not living on site.
            Assert.Equal(1000, facilities.allLivingPeople);
            Assert.Equal(4410, facilities.livingArea, 9);
            Assert.Equal("生活区面积：4410㎡", facilities.simpleResultOutput()[2]);
        }

        [Fact]
        public void TemporaryPowerSupplyDemand()
        {
            TemporaryPowerSupply power = new TemporaryPowerSupply { P1 = 100, P2 = 50, P3 = 10, P4 = 20, cos = 0.8 };
            power.calculation();
            // P is printed in kVA with three decimals.
            Assert.Equal(127.05, power.P, 9);
            Assert.Equal("=127.050kVA", power.simpleResultOutput()[2]);
        }
    }
}
