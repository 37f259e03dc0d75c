using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RoboTools.Tests
{
    public class UiShellTests
    {
        [Fact]
        public void AboutWindowShowsItsTextsAndBanner()
        {
            // WindowAbout is internal; it is reached by name so that no WPF type of the program loads.
            var type = Assembly.Load("RoboTools").GetType("RoboTools.Rbt.WindowAbout", true);
            using (var about = (Form)System.Activator.CreateInstance(type, true))
            {
                Assert.Equal("About", about.Text);
                var banner = (PictureBox)about.Controls["pbxRobobat"];
                Assert.NotNull(banner.Image);
            }
        }
    }
}
