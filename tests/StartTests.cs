using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Telvotia.Tests
{
    public class StartTests
    {
        [Fact]
        public void OpensWithBlankPageAndNoPaging()
        {
            Config.URL = "http://127.0.0.1:" + SearchApi.FreePort() + "/";
            using (FirstForm form = new FirstForm())
            {
                form.Show();
                Application.DoEvents();
                ListView list = (ListView)form.Controls.Find("skinListView1", true)[0];
                Assert.Equal(Config.OnePageSize, list.Items.Count);
                Assert.All(list.Items.Cast<ListViewItem>(), item => Assert.Equal("", item.Text));
                Assert.False(form.Controls.Find("metroLinkPrev", true)[0].Visible);
                Assert.False(form.Controls.Find("metroLinkNext", true)[0].Visible);
                Assert.True(form.Controls.Find("metroLink1", true)[0].Visible);
                Assert.Equal("", form.Controls.Find("skinLabelMsg", true)[0].Text);
            }
        }
    }
}
