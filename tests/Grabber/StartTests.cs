/*
 * Checks that the shared MainForm is visible after startup and that its "u-Grabber" settings
 * folder exists under GrabberApp.AppData.
 */
using Xunit;

namespace GrabberTests
{
    [Collection("program")]
    public class StartTests
    {
        [Fact]
        public void MainFormStartsWithItsSettingsFolder()
        {
            var form = GrabberApp.Form;
            Assert.True(GrabberApp.Ui(() => form.Visible));
            Assert.True(System.IO.Directory.Exists(System.IO.Path.Combine(GrabberApp.AppData, "u-Grabber")));
        }
    }
}
