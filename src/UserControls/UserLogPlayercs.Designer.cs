namespace 미세먼지뷰어_RF_Ver2.UserControls
{
    partial class UserLogPlayercs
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
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.pictureBoxSTOP = new System.Windows.Forms.PictureBox();
            this.pictureBoxPLAY = new System.Windows.Forms.PictureBox();
            this.pictureBoxPAUSE = new System.Windows.Forms.PictureBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSTOP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPLAY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPAUSE)).BeginInit();
            this.SuspendLayout();
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.radioButton1.ForeColor = System.Drawing.Color.White;
            this.radioButton1.Location = new System.Drawing.Point(230, 10);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(85, 23);
            this.radioButton1.TabIndex = 4;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "2 배속";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.radioButton2.ForeColor = System.Drawing.Color.White;
            this.radioButton2.Location = new System.Drawing.Point(321, 10);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(85, 23);
            this.radioButton2.TabIndex = 5;
            this.radioButton2.Text = "4 배속";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // pictureBoxSTOP
            // 
            this.pictureBoxSTOP.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxSTOP.Image = global::미세먼지뷰어_RF_Ver2.Properties.Resources.탐장정지;
            this.pictureBoxSTOP.Location = new System.Drawing.Point(147, 10);
            this.pictureBoxSTOP.Name = "pictureBoxSTOP";
            this.pictureBoxSTOP.Size = new System.Drawing.Size(65, 55);
            this.pictureBoxSTOP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSTOP.TabIndex = 1;
            this.pictureBoxSTOP.TabStop = false;
            this.pictureBoxSTOP.Click += new System.EventHandler(this.pictureBoxSTOP_Click);
            // 
            // pictureBoxPLAY
            // 
            this.pictureBoxPLAY.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxPLAY.Image = global::미세먼지뷰어_RF_Ver2.Properties.Resources.탐상시작;
            this.pictureBoxPLAY.Location = new System.Drawing.Point(12, 10);
            this.pictureBoxPLAY.Name = "pictureBoxPLAY";
            this.pictureBoxPLAY.Size = new System.Drawing.Size(65, 55);
            this.pictureBoxPLAY.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxPLAY.TabIndex = 0;
            this.pictureBoxPLAY.TabStop = false;
            this.pictureBoxPLAY.Click += new System.EventHandler(this.pictureBoxPLAY_Click);
            // 
            // pictureBoxPAUSE
            // 
            this.pictureBoxPAUSE.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxPAUSE.Image = global::미세먼지뷰어_RF_Ver2.Properties.Resources.일시중지;
            this.pictureBoxPAUSE.Location = new System.Drawing.Point(79, 10);
            this.pictureBoxPAUSE.Name = "pictureBoxPAUSE";
            this.pictureBoxPAUSE.Size = new System.Drawing.Size(65, 55);
            this.pictureBoxPAUSE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxPAUSE.TabIndex = 8;
            this.pictureBoxPAUSE.TabStop = false;
            this.pictureBoxPAUSE.Click += new System.EventHandler(this.pictureBoxPAUSE_Click);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.radioButton3.ForeColor = System.Drawing.Color.White;
            this.radioButton3.Location = new System.Drawing.Point(412, 10);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(85, 23);
            this.radioButton3.TabIndex = 9;
            this.radioButton3.Text = "8 배속";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(230, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 16);
            this.label1.TabIndex = 10;
            this.label1.Text = "STOP";
            // 
            // UserLogPlayercs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.pictureBoxPAUSE);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.pictureBoxSTOP);
            this.Controls.Add(this.pictureBoxPLAY);
            this.Name = "UserLogPlayercs";
            this.Size = new System.Drawing.Size(634, 75);
            this.Load += new System.EventHandler(this.UserLogPlayercs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSTOP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPLAY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPAUSE)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBoxPLAY;
        private System.Windows.Forms.PictureBox pictureBoxSTOP;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.PictureBox pictureBoxPAUSE;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.Label label1;
    }
}
