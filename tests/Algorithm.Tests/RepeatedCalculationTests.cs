/*
 * Runs calculators more than once on one instance. This shows that results don't build up between
 * runs and that a changed mode doesn't keep the earlier mode's result. It also shows that isRight
 * and the warning output follow only the latest run.
 */
using Algorithm;
using Xunit;

namespace Algorithm.Tests
{
    public class RepeatedCalculationTests
    {
        /// <summary>
        /// Each row pairs a calculator left at default inputs with the name of its public result
        /// field.
        /// </summary>
        public static TheoryData<BasicClass, string> Converting = new TheoryData<BasicClass, string>
        {
            { new RadiusForTM(), nameof(RadiusForTM.r) },
            { new MaxBucklingLoadForPP(), nameof(MaxBucklingLoadForPP.Pcr) },
            { new PeeningStressForPP(), nameof(PeeningStressForPP.p) },
            { new PumpImpactLoad(), nameof(PumpImpactLoad.Ftmax) },
            { new SideSlopeHeight(), nameof(SideSlopeHeight.h) },
            { new SlurryWallDepth1(), nameof(SlurryWallDepth1.Hcr) },
            { new SlurryWallDepth2(), nameof(SlurryWallDepth2.Ks) },
            { new SlurryWallDepth3(), nameof(SlurryWallDepth3.Ks) },
        };

        [Theory]
        [MemberData(nameof(Converting))]
        public void SecondRunOnTheSameInputsGivesTheSameResult(BasicClass calculator, string result)
        {
            calculator.calculation();
            // The result is read by reflection, so the name must match a public field and the cast
            // needs that field to hold a double.
            double first = (double)calculator.GetType().GetField(result).GetValue(calculator);
            calculator.calculation();
            Assert.Equal(first, (double)calculator.GetType().GetField(result).GetValue(calculator), 9);
        }

        [Fact]
        public void WaterUserModeLeavesTheTowerHeightAsSet()
        {
            // With default inputs, a WaterUser run followed by a WaterTower run must give the
            // tower head, 24.
            SystemForTWS system = new SystemForTWS { type = SystemForTWS.CalculationType.WaterUser };
            system.calculation();
            system.type = SystemForTWS.CalculationType.WaterTower;
            system.calculation();
            Assert.Equal(24, system.H, 9);
        }

        [Fact]
        public void WarningFlagsFollowTheLatestRun()
        {
            RadiusForTM radius = new RadiusForTM { K = 1.5, J = 0.5, I = 10 };
            radius.calculation();
            Assert.False(radius.isRight);
            radius.I = 20;
            radius.calculation();
            Assert.True(radius.isRight);
            // Three lines means the warning from the I=10 run is gone.
            Assert.Equal(3, radius.simpleResultOutput().Count);

            ElevateHeightForTM elevate = new ElevateHeightForTM { p = 40 };
            elevate.calculation();
            Assert.False(elevate.isRight);
            elevate.p = 80;
            elevate.calculation();
            Assert.True(elevate.isRight);

            MaxBucklingLoadForPP buckling = new MaxBucklingLoadForPP { E = 20000, I = 0.002, l0 = 12, i = 10 };
            buckling.calculation();
            Assert.True(buckling.isRight);
            // Shortening l0 to 8 drops the slenderness below 100, so isRight turns false and
            // output line [1] says the Euler formula can't be used.
            buckling.l0 = 8;
            buckling.calculation();
            Assert.False(buckling.isRight);
            Assert.Equal("<100，无法采用欧拉公式计算", buckling.simpleResultOutput()[1]);
        }
    }
}
