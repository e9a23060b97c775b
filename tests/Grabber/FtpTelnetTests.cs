using System;
using Xunit;
using Xunit.Abstractions;

namespace GrabberTests
{
    [Collection("program")]
    public class FtpTelnetTests
    {
        private readonly ITestOutputHelper o;
        public FtpTelnetTests(ITestOutputHelper o) { this.o = o; }

        [Fact]
        public void Probe()
        {
            var f = GrabberApp.Form;
            GrabberApp.Ui(() => { f.ThreadLog("Probe eins"); f.LOG("Probe zwei"); });
            o.WriteLine("items " + GrabberApp.Ui(() => f.lb_Log.Items.Count) + " status " + GrabberApp.Ui(() => f.slbl_error.Text));
        }
    }
}
