using System.Windows.Forms;
using BelneRel.common;
using Xunit;

namespace BelneRel.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartsWithTheTabsOfTheLanguageFile()
        {
            Ui.Run(() =>
            {
                ResourceCulture.SetCurrentCulture(new service.FormLoadService().GetLangues());
                MainForm form = new MainForm();
                form.Show();
                Application.DoEvents();
                Assert.Equal(ResourceCulture.GetString("ConnectionTitle"), Ui.Field<Label>(form, "Connection").Text);
                Assert.Equal("Connection", Ui.Field<Label>(form, "Connection").Text);
                form.Dispose();
            });
        }
    }
}
