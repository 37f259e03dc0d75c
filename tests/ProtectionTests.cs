using RoboTools.Protection;
using Xunit;

namespace RoboTools.Tests
{
    public class ProtectionTests
    {
        // The licence check through ProtectionService, as the Robot link calls it: always refused.
        [Fact]
        public void LicenceCheckRefuses()
        {
            string assembly = typeof(ProtectionService).Assembly.Location;
            Assert.False(ProtectionService.CheckOut("RoboTools", assembly));
            Assert.False(ProtectionService.CheckOut("RoboTools", assembly, true, "fr"));
        }
    }
}
