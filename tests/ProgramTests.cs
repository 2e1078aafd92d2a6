/*
 * Checks that Program.CzytajArgumenty sets only the flag named by its startup argument, and that
 * an empty argument list clears that flag again.
 */
using LabelPrinting;
using Xunit;

namespace Tests
{
    public class ProgramTests
    {
        [Fact]
        public void Argument_startu_ustawia_swoja_flage()
        {
            Program.CzytajArgumenty(new[] { "kenia" });
            try
            {
                Assert.True(Program.kenia);
                Assert.False(Program.test || Program.rumunia || Program.wegry || Program.k2pay);
            }
            finally
            {
                Program.CzytajArgumenty(new string[0]);
            }
            Assert.False(Program.kenia);
        }
    }
}
