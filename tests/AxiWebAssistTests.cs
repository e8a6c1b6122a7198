using System.Windows.Forms;
using AxiWebAssistLib;
using Xunit;

namespace Tests {
    public class AxiWebAssistTests {
        [Fact]
        public void CallsWithoutAttachedControlThrowNamingTheMethod() {
            AxiWebAssist assist = new AxiWebAssist();
            var e = Assert.Throws<AxHost.InvalidActiveXStateException>(() => assist.KGGetLocalIP());
            Assert.Contains("KGGetLocalIP", e.ToString());
            // The constructor routes the about box to AboutBox, which meets the same guard.
            e = Assert.Throws<AxHost.InvalidActiveXStateException>(() => assist.ShowAboutBox());
            Assert.Contains("AboutBox", e.ToString());
        }
    }
}
