/*
 * Checks diaphragm-wall, pile, tremie and slurry-trench calculators by filling inputs, calling
 * calculation() and asserting results. Each test also checks one output line or the whole output
 * list. The peening and penetration tests set only the type and so rely on default inputs. The
 * slurry-wall tests check that the stability verdict text follows the safety factor.
 */
using Algorithm;
using Xunit;

namespace Algorithm.Tests
{
    public class PileAndWallTests
    {
        [Fact]
        public void ConcreteSupplyForDiaphragmWall()
        {
            // The expected Q, 13.2, is 1.1 times v1×L×B = 12.
            ConcreteSuppllyForUDW supply = new ConcreteSuppllyForUDW { soilType = ConcreteSuppllyForUDW.SoilType.Sand, v1 = 2, L = 6, B = 1 };
            supply.calculation();
            Assert.Equal(13.2, supply.Q, 9);
            Assert.Equal("=13.200m³/h", supply.simpleResultOutput()[2]);
        }

        [Fact]
        public void DiggingSpeedMatchesThePump()
        {
            DiggingSpeed digging = new DiggingSpeed { density1 = 1.2, density2 = 1.4, density3 = 2, S = 2, Q = 100, p = 0.5 };
            digging.calculation();
            Assert.Equal(5, digging.v, 9);
            Assert.Equal("钻机钻速v=5.000m/h", digging.simpleResultOutput()[1]);
        }

        [Fact]
        public void ElevateHeightForTremie()
        {
            // Following the formula line, (100 + 1×10)/22 = 5. The whole list is compared, so no
            // warning line appears for p=100.
            ElevateHeightForTM elevate = new ElevateHeightForTM { p = 100, Hw = 1, density1 = 10, density2 = 22 };
            elevate.calculation();
            Assert.Equal(5, elevate.hc, 9);
            Assert.Equal(new[] { "导管漏斗需要提升的高度hc", "=(p+Hw×γw)/γc", "=5.000m" }, elevate.simpleResultOutput());
        }

        [Fact]
        public void FirstConcreteSupplyFillsPipeAndTrench()
        {
            FirstConcreteSupplyForTM supply = new FirstConcreteSupplyForTM { Hw = 20, density1 = 10, density2 = 25, d = 0.2, A = 2, HD = 1.2, HE = 0.3 };
            supply.calculation();
            // h1 = 8 equals Hw×γw/γc = 20×10/25. V adds 8·π·0.01, which is π·0.2²/4 over that
            // height, to 3 = A×(HD+HE) = 2×1.5, giving 3.251.
            Assert.Equal(8, supply.h1, 9);
            Assert.Equal(8 * System.Math.PI * 0.01 + 3, supply.V, 9);
            Assert.Equal("=3.251m³", supply.resultOutput()[2]);
        }

        [Fact]
        public void RadiusForTremieWithinRange()
        {
            // The output has only three lines, with no warning line. With I=10 the same calculator
            // reports isRight false.
            RadiusForTM radius = new RadiusForTM { K = 1.5, J = 0.5, I = 25 };
            radius.calculation();
            Assert.Equal(2.55, radius.r, 9);
            Assert.Equal(new[] { "导管的作用半径r", "=0.85KJ/I", "=2.550m" }, radius.simpleResultOutput());
        }

        [Fact]
        public void MaxBucklingLoadByEuler()
        {
            // With these inputs lamda is 120, not below 100, so output [3] gives Pcr by the Euler
            // line. In RepeatedCalculationTests, l0=8 turns the flag false.
            MaxBucklingLoadForPP buckling = new MaxBucklingLoadForPP { E = 20000, I = 0.002, l0 = 12, i = 10 };
            buckling.calculation();
            Assert.Equal(120, buckling.lamda, 9);
            Assert.Equal(2741.556778, buckling.Pcr, 5);
            Assert.Equal("=2741.557kN", buckling.simpleResultOutput()[3]);
        }

        [Fact]
        public void PeeningStressForFreeFallHammer()
        {
            // Only the hammer type is set: FreeFall fills a=1 and e=0.6, and the other inputs keep
            // their defaults.
            PeeningStressForPP peening = new PeeningStressForPP { peeningType = PeeningStressForPP.PeeningType.FreeFall };
            peening.calculation();
            Assert.Equal(2642.833506, peening.p, 5);
            Assert.Equal("桩的锤击压应力σp=2642.834kPa", peening.simpleResultOutput()[1]);
        }

        [Fact]
        public void PenetrationForTemporaryStructure()
        {
            // Only the structure and pile types are set; the rest of the inputs are defaults.
            PenetrationForPP penetration = new PenetrationForPP { structureType = PenetrationForPP.StructureType.TemporaryStructure, pileType = PenetrationForPP.PileType.ConcreteWithOak };
            penetration.calculation();
            Assert.Equal(18.902227, penetration.s, 5);
            Assert.Equal("=18.902mm", penetration.simpleResultOutput()[2]);
        }

        [Theory]
        [InlineData(SlurryWallDepth1.CalculationType.WithSlurry, 31.1769145)]
        [InlineData(SlurryWallDepth1.CalculationType.WithoutSlurry, 15.5884573)]
        public void SlurryWallCriticalDepth(SlurryWallDepth1.CalculationType type, double Hcr)
        {
            // For the same inputs, the WithSlurry depth is exactly twice the WithoutSlurry one.
            SlurryWallDepth1 depth = new SlurryWallDepth1 { type = type, Su = 50, q = 10, density1 = 20, density2 = 10, K0 = 1, angle = 60 };
            depth.calculation();
            Assert.Equal(Hcr, depth.Hcr, 5);
            // The joined output must end with the depth line, so only the final line's wording and
            // three-decimal value are checked.
            Assert.EndsWith("槽壁稳定的临界槽深Hcr=" + Hcr.ToString("f3") + "m", string.Join("|", depth.simpleResultOutput()));
        }

        [Theory]
        [InlineData(SlurryWallDepth2.CalculationType.WithSlurry, 60, 1.632993, ">1，槽壁能保持稳定")]
        [InlineData(SlurryWallDepth2.CalculationType.WithoutSlurry, 60, 1 / 3.0, "≤1，槽壁不能保持稳定")]
        [InlineData(SlurryWallDepth2.CalculationType.WithoutSlurry, 88, 0, "≤1，槽壁不能保持稳定")]
        public void SlurryWallSafetyFactor(SlurryWallDepth2.CalculationType type, double angle1, double Ks, string verdict)
        {
            // Ks above 1 gives the stable verdict and 1/3 gives the unstable one. At angle1=88 Ks
            // comes out as 0 and still yields the unstable text.
            SlurryWallDepth2 depth = new SlurryWallDepth2 { type = type, density1 = 20, density2 = 10, angle1 = angle1, angle2 = 30 };
            depth.calculation();
            Assert.Equal(Ks, depth.Ks, 5);
            Assert.Equal(verdict, depth.simpleResultOutput()[2]);
        }

        [Fact]
        public void SlurryWallSafetyFactorWithGroundwater()
        {
            // Ks 0.645 is below 1, and here the factor is the first output line.
            SlurryWallDepth3 depth = new SlurryWallDepth3 { density1 = 20, density2 = 12, angle = 30 };
            depth.calculation();
            Assert.Equal(0.645497, depth.Ks, 5);
            Assert.Equal("槽壁稳定的安全系数Ks=0.645", depth.simpleResultOutput()[0]);
        }
    }
}
