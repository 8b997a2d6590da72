namespace 미세먼지뷰어_RF_Ver2.UserControls
{
    partial class UserGuagePanel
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
            this.labelPM25Title = new System.Windows.Forms.Label();
            this.labelPM25 = new System.Windows.Forms.Label();
            this.labelPM25Grade = new System.Windows.Forms.Label();
            this.labelPM10Title = new System.Windows.Forms.Label();
            this.labelPM10 = new System.Windows.Forms.Label();
            this.labelPM10Grade = new System.Windows.Forms.Label();
            this.labelTIME = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelPM25Title
            // 
            this.labelPM25Title.Font = new System.Drawing.Font("굴림", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelPM25Title.Location = new System.Drawing.Point(40, 30);
            this.labelPM25Title.Name = "labelPM25Title";
            this.labelPM25Title.Size = new System.Drawing.Size(320, 40);
            this.labelPM25Title.TabIndex = 0;
            this.labelPM25Title.Text = "PM2.5";
            this.labelPM25Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPM25
            // 
            this.labelPM25.Font = new System.Drawing.Font("굴림", 60F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelPM25.Location = new System.Drawing.Point(40, 100);
            this.labelPM25.Name = "labelPM25";
            this.labelPM25.Size = new System.Drawing.Size(320, 110);
            this.labelPM25.TabIndex = 1;
            this.labelPM25.Text = "-";
            this.labelPM25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPM25Grade
            // 
            this.labelPM25Grade.Font = new System.Drawing.Font("굴림", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelPM25Grade.Location = new System.Drawing.Point(40, 230);
            this.labelPM25Grade.Name = "labelPM25Grade";
            this.labelPM25Grade.Size = new System.Drawing.Size(320, 60);
            this.labelPM25Grade.TabIndex = 2;
            this.labelPM25Grade.Text = "-";
            this.labelPM25Grade.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPM10Title
            // 
            this.labelPM10Title.Font = new System.Drawing.Font("굴림", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelPM10Title.Location = new System.Drawing.Point(400, 30);
            this.labelPM10Title.Name = "labelPM10Title";
            this.labelPM10Title.Size = new System.Drawing.Size(320, 40);
            this.labelPM10Title.TabIndex = 3;
            this.labelPM10Title.Text = "PM10";
            this.labelPM10Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPM10
            // 
            this.labelPM10.Font = new System.Drawing.Font("굴림", 60F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelPM10.Location = new System.Drawing.Point(400, 100);
            this.labelPM10.Name = "labelPM10";
            this.labelPM10.Size = new System.Drawing.Size(320, 110);
            this.labelPM10.TabIndex = 4;
            this.labelPM10.Text = "-";
            this.labelPM10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPM10Grade
            // 
            this.labelPM10Grade.Font = new System.Drawing.Font("굴림", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelPM10Grade.Location = new System.Drawing.Point(400, 230);
            this.labelPM10Grade.Name = "labelPM10Grade";
            this.labelPM10Grade.Size = new System.Drawing.Size(320, 60);
            this.labelPM10Grade.TabIndex = 5;
            this.labelPM10Grade.Text = "-";
            this.labelPM10Grade.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTIME
            // 
            this.labelTIME.Font = new System.Drawing.Font("굴림", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelTIME.Location = new System.Drawing.Point(40, 380);
            this.labelTIME.Name = "labelTIME";
            this.labelTIME.Size = new System.Drawing.Size(680, 40);
            this.labelTIME.TabIndex = 6;
            this.labelTIME.Text = "-";
            this.labelTIME.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UserGuagePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelPM25Title);
            this.Controls.Add(this.labelPM25);
            this.Controls.Add(this.labelPM25Grade);
            this.Controls.Add(this.labelPM10Title);
            this.Controls.Add(this.labelPM10);
            this.Controls.Add(this.labelPM10Grade);
            this.Controls.Add(this.labelTIME);
            this.Name = "UserGuagePanel";
            this.Size = new System.Drawing.Size(758, 472);
            this.Load += new System.EventHandler(this.UserGuagePanel_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelPM25Title;
        private System.Windows.Forms.Label labelPM25;
        private System.Windows.Forms.Label labelPM25Grade;
        private System.Windows.Forms.Label labelPM10Title;
        private System.Windows.Forms.Label labelPM10;
        private System.Windows.Forms.Label labelPM10Grade;
        private System.Windows.Forms.Label labelTIME;
    }
}
