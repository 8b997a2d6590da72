namespace 미세먼지뷰어_RF_Ver2.UserControls
{
    partial class UserMap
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
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(3, 3);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(752, 440);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.Url = new System.Uri("http://www.dustmap.example/map.php?lat=37.433371&lng=127.170200", System.UriKind.Absolute);
            // 
            // UserMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.webBrowser1);
            this.Name = "UserMap";
            this.Size = new System.Drawing.Size(758, 460);
            this.Load += new System.EventHandler(this.UserMap_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.WebBrowser webBrowser1;
    }
}
