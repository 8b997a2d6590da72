namespace 미세먼지뷰어_RF_Ver2
{
    partial class Form1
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.panelMENU = new System.Windows.Forms.Panel();
            this.pictureBoxMENU = new System.Windows.Forms.PictureBox();
            this.panelGUAGE = new System.Windows.Forms.Panel();
            this.panelCHART = new System.Windows.Forms.Panel();
            this.panelMAP = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelPlayer = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBoxCAPTURE = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMENU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCAPTURE)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMENU
            // 
            this.panelMENU.BackColor = System.Drawing.SystemColors.HotTrack;
            this.panelMENU.Location = new System.Drawing.Point(-190, 0);
            this.panelMENU.Name = "panelMENU";
            this.panelMENU.Size = new System.Drawing.Size(200, 1002);
            this.panelMENU.TabIndex = 6;
            // 
            // pictureBoxMENU
            // 
            this.pictureBoxMENU.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxMENU.Image = global::미세먼지뷰어_RF_Ver2.Properties.Resources.MENU4;
            this.pictureBoxMENU.Location = new System.Drawing.Point(14, 9);
            this.pictureBoxMENU.Name = "pictureBoxMENU";
            this.pictureBoxMENU.Size = new System.Drawing.Size(41, 23);
            this.pictureBoxMENU.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxMENU.TabIndex = 5;
            this.pictureBoxMENU.TabStop = false;
            this.pictureBoxMENU.Click += new System.EventHandler(this.pictureBoxMENU_Click);
            // 
            // panelGUAGE
            // 
            this.panelGUAGE.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelGUAGE.Location = new System.Drawing.Point(73, 0);
            this.panelGUAGE.Name = "panelGUAGE";
            this.panelGUAGE.Size = new System.Drawing.Size(758, 472);
            this.panelGUAGE.TabIndex = 7;
            this.panelGUAGE.Click += new System.EventHandler(this.panelGUAGE_Click);
            // 
            // panelCHART
            // 
            this.panelCHART.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelCHART.Location = new System.Drawing.Point(831, 0);
            this.panelCHART.Name = "panelCHART";
            this.panelCHART.Size = new System.Drawing.Size(1073, 927);
            this.panelCHART.TabIndex = 8;
            this.panelCHART.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCHART_Paint);
            // 
            // panelMAP
            // 
            this.panelMAP.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelMAP.Location = new System.Drawing.Point(73, 472);
            this.panelMAP.Name = "panelMAP";
            this.panelMAP.Size = new System.Drawing.Size(758, 455);
            this.panelMAP.TabIndex = 8;
            this.panelMAP.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMAP_Paint);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::미세먼지뷰어_RF_Ver2.Properties.Resources.프린터;
            this.pictureBox1.Location = new System.Drawing.Point(73, 937);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(65, 55);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // panelPlayer
            // 
            this.panelPlayer.BackColor = System.Drawing.Color.Transparent;
            this.panelPlayer.Location = new System.Drawing.Point(232, 927);
            this.panelPlayer.Name = "panelPlayer";
            this.panelPlayer.Size = new System.Drawing.Size(606, 75);
            this.panelPlayer.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(1661, 973);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(236, 19);
            this.label1.TabIndex = 11;
            this.label1.Text = "가나다상사";
            // 
            // pictureBoxCAPTURE
            // 
            this.pictureBoxCAPTURE.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCAPTURE.Image = global::미세먼지뷰어_RF_Ver2.Properties.Resources.화면캡쳐02;
            this.pictureBoxCAPTURE.Location = new System.Drawing.Point(141, 937);
            this.pictureBoxCAPTURE.Name = "pictureBoxCAPTURE";
            this.pictureBoxCAPTURE.Size = new System.Drawing.Size(65, 55);
            this.pictureBoxCAPTURE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxCAPTURE.TabIndex = 12;
            this.pictureBoxCAPTURE.TabStop = false;
            this.pictureBoxCAPTURE.Click += new System.EventHandler(this.pictureBoxCAPTURE_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::미세먼지뷰어_RF_Ver2.Properties.Resources.메인배경1PX;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1904, 1001);
            this.Controls.Add(this.pictureBoxCAPTURE);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelPlayer);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panelCHART);
            this.Controls.Add(this.pictureBoxMENU);
            this.Controls.Add(this.panelMENU);
            this.Controls.Add(this.panelGUAGE);
            this.Controls.Add(this.panelMAP);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "미세먼지 로그 뷰어";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMENU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCAPTURE)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panelMENU;
        private System.Windows.Forms.PictureBox pictureBoxMENU;
        private System.Windows.Forms.Panel panelGUAGE;
        private System.Windows.Forms.Panel panelCHART;
        private System.Windows.Forms.Panel panelMAP;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panelPlayer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBoxCAPTURE;
    }
}
