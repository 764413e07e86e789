using kLib;
using Xunit;

namespace CyroNix.Tests
{
    // MainWindow0 が次の隠しメッセージを選ぶ乱数
    public class MsTests
    {
        [Fact]
        public void RandExclusionEqual_StaysInRange_AndNeverRepeats()
        {
            // Starting at -1 lets the first draw pass. Each later draw must differ from the one
            // before it.
            int s32Last = -1;
            for (int i = 0; i < 200; ++i)
            {
                int s32Rand = clskMs.g_randExclusionEqual(3);
                Assert.InRange(s32Rand, 0, 2);
                Assert.NotEqual(s32Last, s32Rand);
                s32Last = s32Rand;
            }
        }
    }
}
