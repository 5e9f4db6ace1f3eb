/*
 * Drives FirstForm on the test thread against the python search stub, one test per job: the update
 * check, hot keywords, searching by button and Enter, the category filter, paging, copying a
 * magnet link, and switching to the backup host. Each test starts its own SearchApi and form, then
 * pumps messages until the expected rows or text appear. The last test runs the built program as a
 * separate process, so that a reply reset partway through can be checked without the test host
 * going down with it.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static Telvotia.Tests.SearchApi;

namespace Telvotia.Tests
{
    /// <summary>
    /// Each job through FirstForm as Program creates it, against the search API stand-in.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// The download link the update check is expected to hand to UpdateForm.link.
        /// </summary>
        const string Link = "http://www.searchbox.example/download";

        /// <summary>
        /// Config is set before the form is built, because the start requests go out before Show.
        /// </summary>
        static FirstForm Open(string url, string backupUrl)
        {
            Config.URL = url;
            Config.BAK_URL = backupUrl;
            FirstForm form = new FirstForm();
            // The start replies may come back before the window is shown.
            System.Threading.Thread.Sleep(500);
            form.Show();
            return form;
        }

        /// <summary>
        /// The search runs asynchronously, so callers Wait for the rows afterwards.
        /// </summary>
        static void Search(FirstForm form, string keyword)
        {
            Find<MetroFramework.Controls.MetroTextBox>(form, "skinSearchText").Text = keyword;
            Find<Button>(form, "skinButton1").PerformClick();
        }

        /// <summary>
        /// Cell texts of one row, in column order: name, size, category, copy state, hash (see the
        /// row asserted in the search test).
        /// </summary>
        static string[] Row(FirstForm form, int index)
        {
            return Find<ListView>(form, "skinListView1").Items[index].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        /// <summary>
        /// The &amp;&amp; means Items[0] is read only once the count matches, so count must be at
        /// least 1.
        /// </summary>
        static bool Rows(FirstForm form, int count, string firstName)
        {
            ListView list = Find<ListView>(form, "skinListView1");
            return list.Items.Count == count && list.Items[0].Text == firstName;
        }

        [Fact]
        public void UpdateCheckOpensUpdateFormForNewerVersionOnly()
        {
            string shownLink = null;
            using (SearchApi api = new SearchApi("--version 3"))
            using (Timer timer = new Timer { Interval = 50 })
            {
                // A Windows Forms timer ticks on the test thread, including inside the modal loop
                // of UpdateForm's ShowDialog, which would otherwise block the test.
                timer.Tick += (s, e) =>
                {
                    UpdateForm update = Application.OpenForms.OfType<UpdateForm>().FirstOrDefault();
                    if (update != null && update.Visible)
                    {
                        shownLink = update.link;
                        update.Close();
                    }
                };
                timer.Start();
                FirstForm form = Open(api.Url, api.Url);
                // Once UpdateForm is closed, FirstForm disposes itself, so waiting for IsDisposed
                // also waits for the dialog.
                Assert.True(Wait(() => form.IsDisposed));
                Assert.Equal(Link, shownLink);
            }
            using (SearchApi api = new SearchApi())
            using (FirstForm form = Open(api.Url, api.Url))
            {
                Panel hot = Find<FlowLayoutPanel>(form, "flowLayoutPanelHotsearch");
                // Filled hot keywords show that the start replies have been handled, including the
                // version reply.
                Assert.True(Wait(() => hot.Controls.Count > 0));
                // Only pumps messages for 500 ms, giving a late UpdateForm time to appear.
                Wait(() => false, 500);
                Assert.False(form.IsDisposed);
                Assert.Empty(Application.OpenForms.OfType<UpdateForm>());
            }
        }

        [Fact]
        public void HotKeywordLinkSearchesItsWord()
        {
            using (SearchApi api = new SearchApi())
            using (FirstForm form = Open(api.Url, api.Url))
            {
                Panel hot = Find<FlowLayoutPanel>(form, "flowLayoutPanelHotsearch");
                Assert.True(Wait(() => hot.Controls.Count > 0));
                // The links appear in the order the stub returns the hot words.
                Assert.Equal(new[] { "Sample", "纪录片", "Music", "合集" }, hot.Controls.Cast<Control>().Select(c => c.Text));
                LinkLabel word = (LinkLabel)hot.Controls[1];
                // Clicks the second word through the protected handler, as a user click would.
                Raise(word, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(word.Links[0]));
                Assert.Equal("纪录片", Find<MetroFramework.Controls.MetroTextBox>(form, "skinSearchText").Text);
                Assert.True(Wait(() => Rows(form, 1, "长江 纪录片 Sample 1080p")));
            }
        }

        [Fact]
        public void SearchByButtonAndEnterFillsRowsAndQuestionMarkSendsNothing()
        {
            using (SearchApi api = new SearchApi())
            using (FirstForm form = Open(api.Url, api.Url))
            {
                Label msg = Find<Label>(form, "skinLabelMsg");
                Search(form, "sample");
                // The label stays empty until the reply arrives, so it doubles as a completion
                // signal.
                Assert.True(Wait(() => msg.Text != ""));
                Assert.Equal("(共26条记录，点击复制磁力链接)", msg.Text);
                // The size column uses the default FormatFileSize overload, so the expected text
                // is built the same way rather than hard-coded.
                Assert.Equal(new[] { "Sample Nature Documentary 1080p", FileSizeFormatProvider.FormatFileSize(4831838208), "视频", "点击复制", "573CEDE01ED7223C7047FF286E8E8BB0ABE44683" }, Row(form, 0));

                TextBox box = Find<MetroFramework.Controls.MetroTextBox>(form, "skinSearchText");
                box.Text = "古典";
                // Enter in the text box starts a search just as the button does.
                Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.True(Wait(() => Rows(form, 1, "古典音乐 合集")));
                Assert.Equal("音乐", Row(form, 0)[2]);
                Assert.Equal("(共1条记录，点击复制磁力链接)", msg.Text);

                Search(form, "?");
                // "?" sends no request, so after a second the rows from the previous search are
                // still there.
                Wait(() => false, 1000);
                Assert.True(Rows(form, 1, "古典音乐 合集"));
            }
        }

        [Fact]
        public void CategoryRerunsKeywordWithThatCategoryOnly()
        {
            using (SearchApi api = new SearchApi())
            using (FirstForm form = Open(api.Url, api.Url))
            {
                Search(form, "sample");
                Assert.True(Wait(() => Rows(form, 20, "Sample Nature Documentary 1080p")));
                // Changing the selection alone reruns the last keyword; index 6 is the category
                // whose rows carry the text asserted below.
                Find<ComboBox>(form, "skinComboBoxCat").SelectedIndex = 6;
                Assert.True(Wait(() => Rows(form, 3, "Sample Font Collection ZIP")));
                Assert.All(Enumerable.Range(0, 3), i => Assert.Equal("压缩", Row(form, i)[2]));
            }
        }

        [Fact]
        public void NextAndPrevPageThroughResults()
        {
            using (SearchApi api = new SearchApi())
            using (FirstForm form = Open(api.Url, api.Url))
            {
                LinkLabel next = Find<LinkLabel>(form, "metroLinkNext");
                LinkLabel prev = Find<LinkLabel>(form, "metroLinkPrev");
                Search(form, "sample");
                Assert.True(Wait(() => Rows(form, 20, "Sample Nature Documentary 1080p")));
                Assert.True(next.Visible);
                Assert.False(prev.Visible);

                // 26 records at 20 per page leave 6 on page 2, so Next hides on the last page and
                // Prev on the first.
                Raise(next, "OnClick", EventArgs.Empty);
                Assert.True(Wait(() => Rows(form, 6, "Sample Concert Live 720p")));
                Assert.False(next.Visible);
                Assert.True(prev.Visible);

                Raise(prev, "OnClick", EventArgs.Empty);
                Assert.True(Wait(() => Rows(form, 20, "Sample Nature Documentary 1080p")));
                Assert.True(next.Visible);
                Assert.False(prev.Visible);
            }
        }

        [Fact]
        public void ClickOnResultCopiesMagnetLinkAndBlankRowDoesNothing()
        {
            using (SearchApi api = new SearchApi())
            using (FirstForm form = Open(api.Url, api.Url))
            {
                // Before any search, the page holds blank rows.
                ListView list = Find<ListView>(form, "skinListView1");
                Clipboard.SetText("before");
                list.Items[0].Selected = true;
                Raise(list, "OnClick", EventArgs.Empty);
                // Clicking a blank row leaves both the clipboard and the copy column unchanged.
                Assert.Equal("before", Clipboard.GetText());
                Assert.Equal("", Row(form, 0)[3]);

                Search(form, "sample");
                Assert.True(Wait(() => Rows(form, 20, "Sample Nature Documentary 1080p")));
                list.Items[1].Selected = true;
                Raise(list, "OnClick", EventArgs.Empty);
                Assert.Equal("magnet:?xt=urn:btih:54BD1FC4DA37F23D0BB1A066AA630202AE3E8224", Clipboard.GetText());
                // Only the clicked row shows the copied state, while the others keep the default
                // text.
                Assert.Equal("已复制", Row(form, 1)[3]);
                Assert.Equal("点击复制", Row(form, 0)[3]);
            }
        }

        [Fact]
        public void FailedRequestSwitchesToBackupHostAndResetReplyLeavesProgramRunning()
        {
            // Nothing listens on the first host, so the first failed request has to move
            // Config.URL over to the backup.
            using (SearchApi api = new SearchApi())
            using (FirstForm form = Open("http://127.0.0.1:" + FreePort() + "/", api.Url))
            {
                Assert.True(Wait(() => Config.URL == api.Url));
                Search(form, "sample");
                Assert.True(Wait(() => Rows(form, 20, "Sample Nature Documentary 1080p")));
            }

            // The program itself, as the test host outlives an exception on a callback thread. Its
            // first start reply is reset after part of the body.
            TcpListener resetting = new TcpListener(IPAddress.Loopback, 0);
            resetting.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)resetting.LocalEndpoint).Port + "/";
            // Both host settings go to the program through the environment and both point at the
            // resetting listener, so the backup offers no way around the reset.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Telvotia.exe") + "\"") { UseShellExecute = false };
            start.Environment["SEARCHBOX_URL"] = url;
            start.Environment["SEARCHBOX_BAK_URL"] = url;
            using (Process program = Process.Start(start))
            {
                Assert.True(Wait(resetting.Pending));
                using (Socket client = resetting.AcceptSocket())
                {
                    // Reads the request, then promises 1000 bytes but sends only the start of the
                    // JSON body.
                    client.Receive(new byte[4096]);
                    client.Send(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 1000\r\n\r\n{\"version\":"));
                    System.Threading.Thread.Sleep(500);
                    // Zero linger makes the close at the end of the using block send a reset
                    // instead of a normal shutdown.
                    client.LingerState = new LingerOption(true, 0);
                }
                resetting.Stop();
                // The program must still be running 2 seconds after the reset; it is then killed.
                Assert.False(program.WaitForExit(2000));
                program.Kill();
            }
        }
    }
}
