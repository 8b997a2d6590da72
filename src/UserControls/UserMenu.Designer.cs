namespace 미세먼지뷰어_RF_Ver2.UserControls
{
    partial class UserMenu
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
            this.buttonCLOSE = new System.Windows.Forms.Button();
            this.buttonCONNECT = new System.Windows.Forms.Button();
            this.buttonDISCONN = new System.Windows.Forms.Button();
            this.buttonLOAD = new System.Windows.Forms.Button();
            this.buttonZOOMIN = new System.Windows.Forms.Button();
            this.buttonZOOMOUT = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonCLOSE
            // 
            this.buttonCLOSE.ForeColor = System.Drawing.Color.White;
            this.buttonCLOSE.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonCLOSE.Location = new System.Drawing.Point(20, 20);
            this.buttonCLOSE.Name = "buttonCLOSE";
            this.buttonCLOSE.Size = new System.Drawing.Size(160, 45);
            this.buttonCLOSE.TabIndex = 0;
            this.buttonCLOSE.Text = "닫기";
            this.buttonCLOSE.UseVisualStyleBackColor = true;
            this.buttonCLOSE.Click += new System.EventHandler(this.buttonCLOSE_Click);
            // 
            // buttonCONNECT
            // 
            this.buttonCONNECT.ForeColor = System.Drawing.Color.White;
            this.buttonCONNECT.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonCONNECT.Location = new System.Drawing.Point(20, 80);
            this.buttonCONNECT.Name = "buttonCONNECT";
            this.buttonCONNECT.Size = new System.Drawing.Size(160, 45);
            this.buttonCONNECT.TabIndex = 1;
            this.buttonCONNECT.Text = "연결";
            this.buttonCONNECT.UseVisualStyleBackColor = true;
            this.buttonCONNECT.Click += new System.EventHandler(this.buttonCONNECT_Click);
            // 
            // buttonDISCONN
            // 
            this.buttonDISCONN.ForeColor = System.Drawing.Color.White;
            this.buttonDISCONN.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonDISCONN.Location = new System.Drawing.Point(20, 140);
            this.buttonDISCONN.Name = "buttonDISCONN";
            this.buttonDISCONN.Size = new System.Drawing.Size(160, 45);
            this.buttonDISCONN.TabIndex = 2;
            this.buttonDISCONN.Text = "연결 해제";
            this.buttonDISCONN.UseVisualStyleBackColor = true;
            this.buttonDISCONN.Click += new System.EventHandler(this.buttonDISCONN_Click);
            // 
            // buttonLOAD
            // 
            this.buttonLOAD.ForeColor = System.Drawing.Color.White;
            this.buttonLOAD.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonLOAD.Location = new System.Drawing.Point(20, 200);
            this.buttonLOAD.Name = "buttonLOAD";
            this.buttonLOAD.Size = new System.Drawing.Size(160, 45);
            this.buttonLOAD.TabIndex = 3;
            this.buttonLOAD.Text = "로그 불러오기";
            this.buttonLOAD.UseVisualStyleBackColor = true;
            this.buttonLOAD.Click += new System.EventHandler(this.buttonLOAD_Click);
            // 
            // buttonZOOMIN
            // 
            this.buttonZOOMIN.ForeColor = System.Drawing.Color.White;
            this.buttonZOOMIN.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonZOOMIN.Location = new System.Drawing.Point(20, 260);
            this.buttonZOOMIN.Name = "buttonZOOMIN";
            this.buttonZOOMIN.Size = new System.Drawing.Size(160, 45);
            this.buttonZOOMIN.TabIndex = 4;
            this.buttonZOOMIN.Text = "확대";
            this.buttonZOOMIN.UseVisualStyleBackColor = true;
            this.buttonZOOMIN.Click += new System.EventHandler(this.buttonZOOMIN_Click);
            // 
            // buttonZOOMOUT
            // 
            this.buttonZOOMOUT.ForeColor = System.Drawing.Color.White;
            this.buttonZOOMOUT.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonZOOMOUT.Location = new System.Drawing.Point(20, 320);
            this.buttonZOOMOUT.Name = "buttonZOOMOUT";
            this.buttonZOOMOUT.Size = new System.Drawing.Size(160, 45);
            this.buttonZOOMOUT.TabIndex = 5;
            this.buttonZOOMOUT.Text = "축소";
            this.buttonZOOMOUT.UseVisualStyleBackColor = true;
            this.buttonZOOMOUT.Click += new System.EventHandler(this.buttonZOOMOUT_Click);
            // 
            // UserMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.HotTrack;
            this.Controls.Add(this.buttonCLOSE);
            this.Controls.Add(this.buttonCONNECT);
            this.Controls.Add(this.buttonDISCONN);
            this.Controls.Add(this.buttonLOAD);
            this.Controls.Add(this.buttonZOOMIN);
            this.Controls.Add(this.buttonZOOMOUT);
            this.Name = "UserMenu";
            this.Size = new System.Drawing.Size(200, 1002);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button buttonCLOSE;
        private System.Windows.Forms.Button buttonCONNECT;
        private System.Windows.Forms.Button buttonDISCONN;
        private System.Windows.Forms.Button buttonLOAD;
        private System.Windows.Forms.Button buttonZOOMIN;
        private System.Windows.Forms.Button buttonZOOMOUT;
    }
}
