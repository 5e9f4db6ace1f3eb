namespace Telvotia
{
    partial class FirstForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirstForm));
            this.metroLinkNext = new MetroFramework.Controls.MetroLink();
            this.metroLinkPrev = new MetroFramework.Controls.MetroLink();
            this.skinLabelMsg = new MetroFramework.Controls.MetroLabel();
            this.flowLayoutPanelHotsearch = new System.Windows.Forms.FlowLayoutPanel();
            this.skinListView1 = new System.Windows.Forms.ListView();
            this.columnTitle = new System.Windows.Forms.ColumnHeader();
            this.columnSize = new System.Windows.Forms.ColumnHeader();
            this.columnCat = new System.Windows.Forms.ColumnHeader();
            this.columnCopy = new System.Windows.Forms.ColumnHeader();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.skinButton1 = new MetroFramework.Controls.MetroButton();
            this.skinSearchText = new MetroFramework.Controls.MetroTextBox();
            this.skinComboBoxCat = new MetroFramework.Controls.MetroComboBox();
            this.metroLink1 = new MetroFramework.Controls.MetroLink();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroLinkNext
            // 
            this.metroLinkNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.metroLinkNext.Location = new System.Drawing.Point(654, 492);
            this.metroLinkNext.Name = "metroLinkNext";
            this.metroLinkNext.Size = new System.Drawing.Size(49, 23);
            this.metroLinkNext.TabIndex = 17;
            this.metroLinkNext.Text = "下一页";
            this.metroLinkNext.UseStyleColors = true;
            this.metroLinkNext.Click += new System.EventHandler(this.metroLinkNext_Click);
            // 
            // metroLinkPrev
            // 
            this.metroLinkPrev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.metroLinkPrev.Location = new System.Drawing.Point(599, 492);
            this.metroLinkPrev.Name = "metroLinkPrev";
            this.metroLinkPrev.Size = new System.Drawing.Size(49, 23);
            this.metroLinkPrev.TabIndex = 16;
            this.metroLinkPrev.Text = "上一页";
            this.metroLinkPrev.UseStyleColors = true;
            this.metroLinkPrev.Click += new System.EventHandler(this.metroLinkPrev_Click);
            // 
            // skinLabelMsg
            // 
            this.skinLabelMsg.AutoSize = true;
            this.skinLabelMsg.Location = new System.Drawing.Point(28, 492);
            this.skinLabelMsg.Name = "skinLabelMsg";
            this.skinLabelMsg.Size = new System.Drawing.Size(93, 19);
            this.skinLabelMsg.TabIndex = 10;
            this.skinLabelMsg.Text = "aaaaaaaaaaaa";
            // 
            // flowLayoutPanelHotsearch
            // 
            this.flowLayoutPanelHotsearch.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanelHotsearch.Location = new System.Drawing.Point(102, 110);
            this.flowLayoutPanelHotsearch.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.flowLayoutPanelHotsearch.Name = "flowLayoutPanelHotsearch";
            this.flowLayoutPanelHotsearch.Size = new System.Drawing.Size(595, 18);
            this.flowLayoutPanelHotsearch.TabIndex = 14;
            // 
            // skinListView1
            // 
            this.skinListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnTitle,
            this.columnSize,
            this.columnCat,
            this.columnCopy});
            this.skinListView1.FullRowSelect = true;
            this.skinListView1.GridLines = true;
            this.skinListView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.skinListView1.Location = new System.Drawing.Point(28, 132);
            this.skinListView1.Name = "skinListView1";
            this.skinListView1.Size = new System.Drawing.Size(669, 360);
            this.skinListView1.TabIndex = 15;
            this.skinListView1.UseCompatibleStateImageBehavior = false;
            this.skinListView1.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.skinListView1_ColumnWidthChanging);
            this.skinListView1.Click += new System.EventHandler(this.skinListView1_Click);
            this.skinListView1.DoubleClick += new System.EventHandler(this.skinListView1_DoubleClick);
            // 
            // columnTitle
            // 
            this.columnTitle.Text = "结果";
            this.columnTitle.Width = 300;
            // 
            // columnSize
            // 
            this.columnSize.Text = "大小";
            this.columnSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnSize.Width = 80;
            // 
            // columnCat
            // 
            this.columnCat.Text = "类型";
            this.columnCat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnCat.Width = 50;
            // 
            // columnCopy
            // 
            this.columnCopy.Text = "操作";
            this.columnCopy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnCopy.Width = 80;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(27, 107);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(79, 19);
            this.metroLabel2.TabIndex = 13;
            this.metroLabel2.Text = "热门搜索：";
            // 
            // skinButton1
            // 
            this.skinButton1.Location = new System.Drawing.Point(585, 68);
            this.skinButton1.Name = "skinButton1";
            this.skinButton1.Size = new System.Drawing.Size(112, 29);
            this.skinButton1.TabIndex = 12;
            this.skinButton1.Text = "搜索";
            this.skinButton1.Click += new System.EventHandler(this.skinButton1_Click_1);
            this.skinButton1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.skinButton1_MouseDown);
            this.skinButton1.MouseEnter += new System.EventHandler(this.skinButton1_MouseEnter);
            this.skinButton1.MouseLeave += new System.EventHandler(this.skinButton1_MouseLeave);
            this.skinButton1.MouseHover += new System.EventHandler(this.skinButton1_MouseHover);
            this.skinButton1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.skinButton1_MouseUp);
            // 
            // skinSearchText
            // 
            this.skinSearchText.BackColor = System.Drawing.Color.White;
            this.skinSearchText.Font = new System.Drawing.Font("宋体", 11F);
            this.skinSearchText.FontSize = MetroFramework.Drawing.MetroFontSize.Tall;
            this.skinSearchText.ImeMode = System.Windows.Forms.ImeMode.On;
            this.skinSearchText.Location = new System.Drawing.Point(3, 4);
            this.skinSearchText.Name = "skinSearchText";
            this.skinSearchText.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.skinSearchText.Size = new System.Drawing.Size(475, 20);
            this.skinSearchText.TabIndex = 11;
            this.skinSearchText.UseStyleColors = true;
            this.skinSearchText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.skinSearchText_KeyDown);
            // 
            // skinComboBoxCat
            // 
            this.skinComboBoxCat.FormattingEnabled = true;
            this.skinComboBoxCat.ItemHeight = 23;
            this.skinComboBoxCat.Items.AddRange(new object[] {
            "全部",
            "视频",
            "音频",
            "图片",
            "文档",
            "软件",
            "压缩",
            "其它"});
            this.skinComboBoxCat.Location = new System.Drawing.Point(28, 68);
            this.skinComboBoxCat.Name = "skinComboBoxCat";
            this.skinComboBoxCat.Size = new System.Drawing.Size(68, 29);
            this.skinComboBoxCat.TabIndex = 9;
            this.skinComboBoxCat.SelectedValueChanged += new System.EventHandler(this.skinComboBoxCat_SelectedValueChanged);
            // 
            // metroLink1
            // 
            this.metroLink1.Location = new System.Drawing.Point(272, 492);
            this.metroLink1.Name = "metroLink1";
            this.metroLink1.Size = new System.Drawing.Size(186, 23);
            this.metroLink1.TabIndex = 18;
            this.metroLink1.Text = "www.searchbox.example";
            this.metroLink1.UseStyleColors = true;
            this.metroLink1.Click += new System.EventHandler(this.metroLink1_Click_1);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(102, 68);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(483, 29);
            this.panel1.TabIndex = 19;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.skinSearchText);
            this.panel2.Location = new System.Drawing.Point(1, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(481, 27);
            this.panel2.TabIndex = 0;
            // 
            // FirstForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Drawing.MetroBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(723, 524);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.metroLink1);
            this.Controls.Add(this.metroLinkNext);
            this.Controls.Add(this.metroLinkPrev);
            this.Controls.Add(this.skinLabelMsg);
            this.Controls.Add(this.flowLayoutPanelHotsearch);
            this.Controls.Add(this.skinListView1);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.skinButton1);
            this.Controls.Add(this.skinComboBoxCat);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FirstForm";
            this.Resizable = false;
            this.Text = "磁力搜索";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private MetroFramework.Controls.MetroLink metroLinkNext;
        private MetroFramework.Controls.MetroLink metroLinkPrev;
        private MetroFramework.Controls.MetroLabel skinLabelMsg;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelHotsearch;
        private System.Windows.Forms.ListView skinListView1;
        private System.Windows.Forms.ColumnHeader columnTitle;
        private System.Windows.Forms.ColumnHeader columnSize;
        private System.Windows.Forms.ColumnHeader columnCat;
        private System.Windows.Forms.ColumnHeader columnCopy;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroButton skinButton1;
        private MetroFramework.Controls.MetroTextBox skinSearchText;
        private MetroFramework.Controls.MetroComboBox skinComboBoxCat;
        private MetroFramework.Controls.MetroLink metroLink1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
    }
}
