namespace Telvotia
{
    partial class UpdateForm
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
            this.metroLabelNew = new MetroFramework.Controls.MetroLabel();
            this.metroLinkDownload = new MetroFramework.Controls.MetroLink();
            this.SuspendLayout();
            // 
            // metroLabelNew
            // 
            this.metroLabelNew.AutoSize = true;
            this.metroLabelNew.Location = new System.Drawing.Point(23, 30);
            this.metroLabelNew.Name = "metroLabelNew";
            this.metroLabelNew.Size = new System.Drawing.Size(200, 19);
            this.metroLabelNew.TabIndex = 0;
            this.metroLabelNew.Text = "发现新版本，请下载更新。";
            // 
            // metroLinkDownload
            // 
            this.metroLinkDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.metroLinkDownload.Location = new System.Drawing.Point(23, 60);
            this.metroLinkDownload.Name = "metroLinkDownload";
            this.metroLinkDownload.Size = new System.Drawing.Size(100, 23);
            this.metroLinkDownload.TabIndex = 1;
            this.metroLinkDownload.Text = "下载新版本";
            this.metroLinkDownload.UseStyleColors = true;
            this.metroLinkDownload.Click += new System.EventHandler(this.metroLinkDownload_Click);
            // 
            // UpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Drawing.MetroBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(300, 100);
            this.Controls.Add(this.metroLinkDownload);
            this.Controls.Add(this.metroLabelNew);
            this.MaximizeBox = false;
            this.Name = "UpdateForm";
            this.Resizable = false;
            this.Text = "版本更新";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private MetroFramework.Controls.MetroLabel metroLabelNew;
        private MetroFramework.Controls.MetroLink metroLinkDownload;
    }
}
