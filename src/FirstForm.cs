using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using MetroFramework;
using MetroFramework.Forms;
using Newtonsoft.Json;
using System.Timers;
using System.Net;
using System.IO;


namespace Telvotia
{
    public class RequestState
    {
        // This class stores the State of the request.   
        const int BufferSize = 1024;
        public StringBuilder RequestData;
        public byte[] BufferRead;
        public WebRequest Request;
        public Stream ResponseStream;
        // The route that httpApi was called with, as Config.URL may change before the reply.
        public string Route;
        // Create Decoder for appropriate enconding type.   
        public Decoder StreamDecode = Encoding.UTF8.GetDecoder();

        public RequestState()
        {
            BufferRead = new byte[BufferSize];
            RequestData = new StringBuilder(String.Empty);
            Request = null;
            ResponseStream = null;
        }

    }
    /// <summary>
    /// Hands a reply's text to the form method that shows it, through Invoke.
    /// </summary>
    public delegate void SetTextCallBack(string text);

    public partial class FirstForm : MetroFramework.Forms.MetroForm
    {
        const int BUFFER_SIZE = 1024;

        public int searchStart = 0;
        public string keyword = "";

        /// <summary>
        /// The static read callbacks reach the form only through this field, so it must be set
        /// before any request is sent.
        /// </summary>
        public static FirstForm mainForm;    

        public FirstForm()
        {
            InitializeComponent();
            mainForm = this;
            skinButton1.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            // This fires SelectedValueChanged, which clicks Search. With an empty keyword,
            // doSearch sends nothing.
            skinComboBoxCat.SelectedIndex = 0;
            metroLinkPrev.Hide();
            metroLinkNext.Hide();
            
            skinListView1.View = System.Windows.Forms.View.Details;
            skinListView1.Columns[0].Width = 470;
            // Width -2 lets the last column fill the remaining width.
            skinListView1.Columns[skinListView1.Columns.Count - 1].Width = -2;

             
            skinListView1.Items.Clear();

            // Blank rows let the list be measured so it shows exactly OnePageSize rows. Their
            // empty subitem 4 makes a click on them do nothing.
            for (int i = 0; i < Config.OnePageSize; i++)
            {
                skinListView1.Items.Add(new ListViewItem(new string[] { "", "", "", "", "" }));
            }

            this.skinListView1.Height = skinListView1.Items[Config.OnePageSize - 1].Bounds.Bottom + 4;
            this.skinLabelMsg.Top = skinListView1.Bottom+7;
            this.metroLink1.Top = skinListView1.Bottom + 7;
            this.metroLinkNext.Top = skinListView1.Bottom + 7;
            this.metroLinkPrev.Top = skinListView1.Bottom + 7;
            this.Height = metroLink1.Bottom + 20;

            // Aligns the search box, its border panels and the button with the combo box height.
            if (skinComboBoxCat.Height != panel1.Height)
            {
                skinButton1.Height = skinComboBoxCat.Height;
                panel1.Height = skinComboBoxCat.Height;
                panel2.Height = panel1.Height -2;
                skinSearchText.Height = panel1.Height;
                skinSearchText.Top = 2;
            }
            skinLabelMsg.Text = "";

            // httpApi returns as soon as each request is issued, so this thread ends quickly.
            // Replies arrive later on callback threads, and reach the form through Invoke, which
            // needs its handle: it is created here, before any reply can come back.
            CreateHandle();
            Thread second = new Thread(new ThreadStart(updateCheck));
            second.Start();
        }

        private void skinSearchText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                skinButton1.PerformClick();
            }
        }



        public void updateCheck()
        {
            httpApi("update");
            httpApi("hotkeywords");
        }

        /// <summary>
        /// Runs on a callback thread, so every UI update is marshalled with Invoke. Routes shorter
        /// than six characters throw in Substring, and parse errors are also swallowed by the empty
        /// catch.
        /// </summary>
        public void processApi(string url, string content)
        {
            try
            {
                if (url == "update")
                {
                    SetTextCallBack stcb = new SetTextCallBack(alertNewVersion);
                    this.Invoke(stcb, new object[] { content });
                }
                else if (url == "hotkeywords")
                {
                    SetTextCallBack stcb = new SetTextCallBack(setHotKeywords);
                    this.Invoke(stcb, new object[] { content });
                }
                else if (url.Substring(0, 6) == "search")
                {
                    SetTextCallBack stcb = new SetTextCallBack(setResult);
                    this.Invoke(stcb, new object[] { content});
                }
                
            }
            catch
            {

            }
        }

        /// <summary>
        /// Shows the update dialog modally, then disposes the main form once it closes.
        /// </summary>
        public void alertNewVersion(string c)
        {
            Version version = JsonConvert.DeserializeObject<Version>(c);
            
            if (version.version > Config.Version)
            {
                UpdateForm updateForm = new UpdateForm();
                updateForm.link = version.link;
                updateForm.ShowDialog();
                this.Dispose();
            }

        }

        public void setHotKeywords(string c)
        {
            HotKeywords hk = JsonConvert.DeserializeObject<HotKeywords>(c);
            for (int i = 0; i < hk.words.Count; i++)
            {

                LinkLabel l = new LinkLabel() { AutoSize = true };
                l.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
                l.Text = hk.words[i];
                // A new LinkLabel has a single link covering all its text. The word is stored in
                // it for the click handler.
                l.Links[0].LinkData = hk.words[i];
                l.LinkClicked += new LinkLabelLinkClickedEventHandler(hotlink_Click);
                flowLayoutPanelHotsearch.Controls.Add(l);
            }
        }
        public void hotlink_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            skinSearchText.Text = e.Link.LinkData as string;
            this.skinButton1.PerformClick();
        }

        public void setResult(string c)
        {
            if (c == "empty keyword")
            {
                return;
            }
            // Removes a "[0]" suffix from JSON keys, so for example "name[0]": binds to the field
            // name.
            c = c.Replace("[0]\":", "\":");
            Results r = JsonConvert.DeserializeObject<Results>(c);
            skinLabelMsg.Text = "(共" + r.result.meta.total_found.ToString() + "条记录，点击复制磁力链接)";
            skinListView1.Items.Clear();
            for (int i = 0; i < r.result.items.Count; i++)
            {
                Items_Result ir = r.result.items[i];

                skinListView1.Items.Add(new ListViewItem(new string[] {ir.name,FileSizeFormatProvider.FormatFileSize(ir.length),
                                getChineseCat(ir.cat_value),"点击复制",ir.info_hash}));

            }
            if (searchStart == 0)
            {
                metroLinkPrev.Hide();
            }
            else
            {
                metroLinkPrev.Show();
            }
            // A short page is taken as the last one. A full page of exactly OnePageSize rows still
            // shows Next.
            if (r.result.items.Count < Config.OnePageSize)
            {
                metroLinkNext.Hide();
            }
            else
            {
                metroLinkNext.Show();
            }
        }

        public string httpApi(string url)
        {
            // Create a new WebRequest instance to allow   
            // asynchronous processing of a request.   
            WebRequest objWebRequest = System.Net.WebRequest.Create(Config.URL+url);

            // Create the State object.   
            RequestState rs = new RequestState();

            // Put the request into the state object so it can be passed around.   
            rs.Request = objWebRequest;
            rs.Route = url;

            // Issue the async request.   
            objWebRequest.BeginGetResponse(new AsyncCallback(RespCallback), rs);

            return rs.RequestData.ToString();
        }

        

        /// <summary>
        /// Any failure here drops the request with no retry and switches Config.URL to the backup
        /// for later calls.
        /// </summary>
        private static void RespCallback(IAsyncResult ar)
        {
            // Get the RequestState object from the async result.   
            RequestState rs = (RequestState)ar.AsyncState;

            // Get the WebRequest.   
            WebRequest req = rs.Request;

            // Call EndGetResponse, which produces the WebResponse object   
            //  that came from the request issued above.   
            WebResponse resp;

            try
            {
                resp = req.EndGetResponse(ar);
            }
            catch
            {
                Config.URL = Config.BAK_URL;
                return;
            }

            //  Start reading data from the response stream.   
            Stream ResponseStream = resp.GetResponseStream();

            // Store the response stream in RequestState to read   
            // the stream asynchronously.   
            rs.ResponseStream = ResponseStream;

            //  Pass do the state object.   
            //  Please note that this state must be the same state   
            //  object that we passed to the BeginRead operation.   
            //  Therefore, we have to pass entire RequestState.   
            ResponseStream.BeginRead(rs.BufferRead, 0, BUFFER_SIZE,
               new AsyncCallback(ReadCallBack), rs);
        }

        private static void ReadCallBack(IAsyncResult asyncResult)
        {
            // Get the RequestState object from AsyncResult.   
            RequestState rs = (RequestState)asyncResult.AsyncState;

            // Retrieve the ResponseStream that was set in RespCallback.    
            Stream responseStream = rs.ResponseStream;

            // Read rs.BufferRead to verify that it contains data. A connection that drops here
            // drops the reply, and the stream is closed.
            int read;
            try
            {
                read = responseStream.EndRead(asyncResult);
            }
            catch
            {
                responseStream.Close();
                return;
            }

            // UTF-8 yields at most one char per byte, so BUFFER_SIZE chars always hold one chunk.
            if (read > 0)
            {
                //  Prepare a Char array buffer for converting to Unicode.   
                Char[] charBuffer = new Char[BUFFER_SIZE];

                //  Convert byte stream to Char array and then to String.   
                //  len contains the number of characters converted to Unicode.   
                int len = rs.StreamDecode.GetChars
                            (rs.BufferRead, 0, read, charBuffer, 0);

                String str = new String(charBuffer, 0, len);

                // Append the recently read data to the RequestData stringbuilder   
                // object contained in RequestState.   
                rs.RequestData.Append(str);

                // Continue reading data until    
                // responseStream.EndRead returns 0.   
                responseStream.BeginRead(rs.BufferRead, 0, BUFFER_SIZE,
                   new AsyncCallback(ReadCallBack), rs);
            }
            else
            {
                // An empty body never reaches processApi.
                if (rs.RequestData.Length>0)
                {
                    //  Hand the data to the form.   
                    FirstForm.mainForm.processApi(rs.Route,rs.RequestData.ToString());
                }

                // Close down the response stream.   
                responseStream.Close();
            }
        }


        private void doSearch()
        {
            // Question marks are stripped, and a keyword that becomes empty sends no request.
            this.keyword = this.keyword.Replace("?", "");
            if (this.keyword != "")
            {            
                // One page of Config.OnePageSize results from the start offset.
                string s = "search?keyword=" + Uri.EscapeDataString(this.keyword) + "&count=" + Config.OnePageSize + "&category=" + getCat() +"&start=" + searchStart.ToString();
                this.httpApi(s);
            }
        }

        private string getCat()
        {
            // Indexes must follow the order of the combo box items in the designer. Index 0 sends
            // an empty category, meaning all.
            switch (skinComboBoxCat.SelectedIndex)
            {
                case 0: return "";
                case 1: return "video";
                case 2: return "music";
                case 3: return "image";
                case 4: return "document";
                case 5: return "software";
                case 6: return "package";
                case 7: return "other";
                default:
                    break;
            }
            return "";
        }

        private string getChineseCat(string cat)
        {
            if (cat == "video")
            {
                return "视频";
            }
            if (cat == "music")
            {
                return "音乐";
            }
            if (cat == "image")
            {
                return "图片";
            }
            if (cat == "document")
            {
                return "文档";
            }
            if (cat == "software")
            {
                return "软件";
            }
            if (cat == "package")
            {
                return "压缩";
            }
           
            // Unknown or null categories fall back to the last label.
            return "其它";
        }
        private void skinListView1_DoubleClick(object sender, EventArgs e)
        {
            if (skinListView1.SelectedItems[0].SubItems[4].Text == "")
            {
                return;
            }
            Clipboard.SetText("magnet:?xt=urn:btih:"+skinListView1.SelectedItems[0].SubItems[4].Text);
            for (int i = 0; i < skinListView1.Items.Count; i++)
            {
                skinListView1.Items[i].SubItems[3].Text = "点击复制";
            }
            skinListView1.SelectedItems[0].SubItems[3].Text = "已复制";
            
        }

        private void metroLink1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.searchbox.example");

        }

        private void metroLinkPrev_Click(object sender, EventArgs e)
        {
            // Clamped so a page can never start below the first result.
            this.searchStart -= Config.OnePageSize;
            if (this.searchStart < 0)
            {
                this.searchStart = 0;
            }
            this.doSearch();
        }

        private void metroLinkNext_Click(object sender, EventArgs e)
        {
            this.searchStart += Config.OnePageSize;
                this.doSearch();
        }

        private void skinButton1_MouseHover(object sender, EventArgs e)
        {
        }


        private void skinListView1_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // Keeps the fixed column layout that the row sizing and subitem indexes rely on.
            e.Cancel = true;
            e.NewWidth = skinListView1.Columns[e.ColumnIndex].Width;
        }

        private void skinButton1_Click_1(object sender, EventArgs e)
        {
            // A new search or category change always starts again from the first page.
            searchStart = 0;
            keyword = skinSearchText.Text;
            
            doSearch();
        }

        private void skinButton1_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void skinButton1_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void skinButton1_MouseEnter(object sender, EventArgs e)
        {
        }

        private void skinButton1_MouseLeave(object sender, EventArgs e)
        {
        }

        private void skinListView1_Click(object sender, EventArgs e)
        {
            if (skinListView1.SelectedItems[0].SubItems[4].Text == "")
            {
                return;
            }
            Clipboard.SetText("magnet:?xt=urn:btih:" + skinListView1.SelectedItems[0].SubItems[4].Text);
            for (int i = 0; i < skinListView1.Items.Count; i++)
            {
                skinListView1.Items[i].SubItems[3].Text = "点击复制";
            }
            skinListView1.SelectedItems[0].SubItems[3].ForeColor = Color.Red;
                skinListView1.SelectedItems[0].SubItems[3].Text = "已复制";
        }

        private void metroLink1_Click_1(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.searchbox.example");
        }

        /// <summary>
        /// Changing category reruns the current keyword through the Search button.
        /// </summary>
        private void skinComboBoxCat_SelectedValueChanged(object sender, EventArgs e)
        {
            skinButton1.PerformClick();
        }

      
    }
}
