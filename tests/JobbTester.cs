using System;
using System.Linq;
using Xunit;

namespace Tidterminaler.Tests
{
    public class JobbTester
    {
        [Fact]
        public void J2_ListanVisarTerminalernaMedAktiveringOchStatus()
        {
            using (Miljo m = new Miljo())
            {
                string[][] rader = m.Rader;
                Assert.Equal(new[] { "KASSA-01", "LAGER-02", "VERKSTAD-03" }, rader.Select(r => r[0]));
                Assert.Equal(new[] { "KASSA-01", "K01", "Online, tillåt offlineregistreringar", "2026-11-02 08:15:00", "2026-12-10 06:00:00", "Offline (2026-12-10 16:42:00)" }, rader[0]);
                Assert.Equal("Väntar på godkännande", rader[1][2]);
                Assert.Equal(new[] { "VERKSTAD-03", "V03", "Offline, tillåt registreringar", " - ", " - ", "Offline ( - )" }, rader[2]);
                Assert.True(m.Lista.Items[0].Selected);
            }
        }
    }
}
