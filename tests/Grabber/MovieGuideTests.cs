using System;
using System.IO;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

namespace GrabberTests
{
    [Collection("program")]
    public class MovieGuideTests
    {
        private readonly ITestOutputHelper output;
        public MovieGuideTests(ITestOutputHelper output) { this.output = output; }

        [Fact]
        public void Probe()
        {
            var f = GrabberApp.Form;
            GrabberApp.Ui(() => { f.tb_MG_Downloadadress.Text = "http://127.0.0.92:8000/mguide.zip"; f.Btn_MG_DownloadClick(f.btn_MG_Download, EventArgs.Empty); });
            GrabberApp.WaitFor(() => f.btn_MG_Download.Enabled, 20000);
            System.Threading.Thread.Sleep(500);
            foreach (var s in GrabberApp.Ui(() => f.lb_Log.Items.Cast<object>().Select(o => o.ToString()).ToArray())) output.WriteLine(s);
        }
    }
}
