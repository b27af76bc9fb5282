/*
 * Checks MaterialTable's static lookups: design values per concrete or bar grade, factors that
 * change with the grade number, and cover per environment grade. It also checks banded tables,
 * probing their boundaries on both sides.
 */
using Algorithm;
using Xunit;

namespace Algorithm.Tests
{
    public class MaterialTableTests
    {
        [Fact]
        public void TablesGiveTheValuesOfTheGrade()
        {
            // Literals with an f suffix make these comparisons use float values, so each return
            // must match that float exactly. The 20.1 and Es checks compare without it.
            Assert.Equal(20.1, MaterialTable.getFckOfConcrete(ConcreteType.C30));
            Assert.Equal(2.01f, MaterialTable.getFtkOfConcrete(ConcreteType.C30));
            Assert.Equal(14.3f, MaterialTable.getFcOfConcrete(ConcreteType.C30));
            Assert.Equal(1.43f, MaterialTable.getFtOfConcrete(ConcreteType.C30));
            Assert.Equal(30000f, MaterialTable.getEcOfConcrete(ConcreteType.C30));
            Assert.Equal(360f, MaterialTable.getFyOfSteelBar(SteelBarType.HRB400));
            Assert.Equal(210000, MaterialTable.getEsOfSteelBar(SteelBarType.HPB300));
            Assert.Equal(200000, MaterialTable.getEsOfSteelBar(SteelBarType.HRB400));
        }

        /// <summary>
        /// Grades up to C50, and UserDefine, keep 0.8, 1 and 1. Above C50 each factor falls
        /// linearly to its C80 value, e.g. β1 drops 0.01 per 5 of the grade number.
        /// </summary>
        [Theory]
        [InlineData(ConcreteType.C50, 0.8, 1, 1)]
        [InlineData(ConcreteType.C10, 0.8, 1, 1)]
        [InlineData(ConcreteType.UserDefine, 0.8, 1, 1)]
        [InlineData(ConcreteType.C55, 0.79, 0.99, 0.9667)]
        [InlineData(ConcreteType.C65, 0.77, 0.97, 0.9)]
        [InlineData(ConcreteType.C80, 0.74, 0.94, 0.8)]
        public void GradeRulesFollowTheGradeNumber(ConcreteType type, double beta1, double alpha1, double betac)
        {
            // Four places are enough because 0.9667 is itself rounded.
            Assert.Equal(beta1, MaterialTable.getBeta1OfConcrete(type), 4);
            Assert.Equal(alpha1, MaterialTable.getAlhpa1OfConcrete(type), 4);
            Assert.Equal(betac, MaterialTable.getBetacOfConcrete(type), 4);
        }

        [Theory]
        [InlineData(ConcreteType.C80, 0.0030)]
        [InlineData(ConcreteType.C65, 0.00315)]
        [InlineData(ConcreteType.C60, 0.0032)]
        [InlineData(ConcreteType.C50, 0.0033)]
        [InlineData(ConcreteType.C10, 0.0033)]
        [InlineData(ConcreteType.UserDefine, 0.0033)]
        public void UltimateStrainFallsWithTheCubeStrength(ConcreteType type, double expected)
        {
            // e_cu is 0.0033 up to C50 and then drops 0.00001 per unit of grade number: C60
            // 0.0032, C65 0.00315, C80 0.0030.
            Assert.Equal(expected, MaterialTable.getE_cuOfConcrete(type), 8);
        }

        [Theory]
        [InlineData(MaterialTable.EnvironmentGrade.First, 15, 20)]
        [InlineData(MaterialTable.EnvironmentGrade.Seconda, 20, 25)]
        [InlineData(MaterialTable.EnvironmentGrade.Secondb, 25, 35)]
        [InlineData(MaterialTable.EnvironmentGrade.Thirda, 30, 40)]
        [InlineData(MaterialTable.EnvironmentGrade.Thirdb, 40, 50)]
        public void CoverDependsOnGradeAndMember(MaterialTable.EnvironmentGrade grade, float slab, float beam)
        {
            // The bool picks the slab value (true) or the beam value (false). Beams get 5 to 10
            // more cover in every grade.
            Assert.Equal(slab, MaterialTable.getCOfConcrete(grade, true));
            Assert.Equal(beam, MaterialTable.getCOfConcrete(grade, false));
        }

        [Theory]
        [InlineData(500, 200, 300)]
        [InlineData(501, 250, 350)]
        public void StirrupSpacingBandIncludesItsUpperBound(double h, double bigLoad, double smallLoad)
        {
            // h=500 still gets the lower band's 200 and 300, while 501 moves to 250 and 350, so
            // the band's upper bound is inclusive.
            Assert.Equal(bigLoad, MaterialTable.getSmaxOfBeam(h, true));
            Assert.Equal(smallLoad, MaterialTable.getSmaxOfBeam(h, false));
        }

        [Theory]
        [InlineData(38, 0.36)]
        [InlineData(39, 0.32)]
        [InlineData(40, 0.32)]
        [InlineData(41, 0.29)]
        public void ColumnFactorHasTheBandUpToForty(double L0, double expected)
        {
            // 39 and 40 share 0.32, 38 falls in the band below and 41 in the band above.
            Assert.Equal(expected, MaterialTable.getPhiOfColumn(L0, 1000));
        }
    }
}
