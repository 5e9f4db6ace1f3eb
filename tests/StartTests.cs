/*
 * Opens FirstForm against a port with no listener and checks the starting page: a full page of
 * blank rows, only metroLink1 of the three links visible, and an empty message label. The assembly
 * attribute runs every test in turn, since the tests set the static Config and use the clipboard.
 */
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
            // FreePort stops its listener before returning, so requests to this port fail.
            Config.URL = "http://127.0.0.1:" + SearchApi.FreePort() + "/";
            using (FirstForm form = new FirstForm())
            {
                form.Show();
                Application.DoEvents();
                ListView list = SearchApi.Find<ListView>(form, "skinListView1");
                // The blank page still holds Config.OnePageSize rows, each with empty text.
                Assert.Equal(Config.OnePageSize, list.Items.Count);
                Assert.All(list.Items.Cast<ListViewItem>(), item => Assert.Equal("", item.Text));
                Assert.False(SearchApi.Find<Control>(form, "metroLinkPrev").Visible);
                Assert.False(SearchApi.Find<Control>(form, "metroLinkNext").Visible);
                Assert.True(SearchApi.Find<Control>(form, "metroLink1").Visible);
                Assert.Equal("", SearchApi.Find<Control>(form, "skinLabelMsg").Text);
            }
        }
    }
}
