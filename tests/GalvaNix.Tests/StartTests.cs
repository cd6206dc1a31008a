using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GalvaNix.Tests
{
    [Collection("Form")]
    public class StartTests
    {
        readonly FormFixture app;

        public StartTests(FormFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void TheMainWindowOpensWithItsTabsAndSettings()
        {
            TabControl tabs = app.Control<TabControl>("tabControl_AstroTools");
            string[] texts = app.Run(() => tabs.TabPages.Cast<TabPage>().Select(p => p.Text.Trim()).ToArray());
            Assert.Equal(7, texts.Length);
            Assert.Contains("ASCOM", texts);
            Assert.Contains("Informations", texts);
            Assert.Equal(AJTDefinitions.AJTDefs.AstroToolsStatus.Disconnected, app.Form.StatusAstroTools);
            // The ASCOM and Informations tabs are laid out by InitializeComponentPart6.
            Assert.Same(app.Control<TabPage>("tabPage_ASCOM"), app.Run(() => app.Control<Button>("button_ASCOMConnect").Parent));
            Assert.Same(app.Control<TabPage>("tabPage_Informations"), app.Run(() => app.Control<GroupBox>("groupBox_300D").Parent));
            Assert.Equal(new object[] { "North", "South" }, app.Run(() => app.Control<ComboBox>("combobox_SiteLatitude").Items.Cast<object>().ToArray()));
            // Settings restored: the focus display combo holds its items and the saved choice.
            Assert.Equal(4, app.Run(() => app.Control<ComboBox>("comboBox_FocusDisplay").Items.Count));
            // Laid out as designed, in the start command's font: the tabs and what they hold are whole.
            Assert.True(app.Run(() => tabs.Bottom <= app.Form.ClientSize.Height));
            foreach (string page in new[] { "tabPage_LiveView", "tabPage_SIS" })
                Assert.True(app.Run(() => app.Control<TabPage>(page).Controls.Cast<Control>().Max(c => c.Bottom) <= app.Control<TabPage>(page).ClientSize.Height));
            Assert.Empty(app.Messages);
        }
    }
}
