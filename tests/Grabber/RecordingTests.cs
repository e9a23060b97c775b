using System;
using System.Windows.Forms;
using Xunit;

namespace GrabberTests
{
    public class RecordingTests
    {
        [Fact]
        public void Probe()
        {
            Assert.Equal("x", Application.StartupPath + " | " + AppDomain.CurrentDomain.BaseDirectory + " | " + Environment.GetCommandLineArgs()[0]);
        }
    }
}
