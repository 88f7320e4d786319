using System.Windows.Forms;
using System;
using System.Drawing;

namespace XepHang2
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            pLogin = new System.Windows.Forms.Panel();
            label4 = new System.Windows.Forms.Label();
            btnLogin = new System.Windows.Forms.Button();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.txtServer = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            pMin = new System.Windows.Forms.Panel();
            btnOpen = new System.Windows.Forms.Button();
            this.lblWaiting = new System.Windows.Forms.Label();
            this.btnReCallNum = new System.Windows.Forms.Button();
            this.btnGetNew = new System.Windows.Forms.Button();
            this.btnConvert = new System.Windows.Forms.Button();
            this.btnIgnore = new System.Windows.Forms.Button();
            this.btnReCall = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.lblCurrentNum = new System.Windows.Forms.Label();
            this.lblEmpName = new System.Windows.Forms.Label();
            this.lblCounter = new System.Windows.Forms.Label();
            pMore = new System.Windows.Forms.Panel();
            this.btnSmall = new System.Windows.Forms.Button();
            this.btnLogout = new System.Windows.Forms.Button();
            this.btnActive = new System.Windows.Forms.Button();
            this.btnAutoCall = new System.Windows.Forms.Button();
            panel1 = new System.Windows.Forms.Panel();
            this.cbbIgnore = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            pCounter = new System.Windows.Forms.Panel();
            this.btnCloseCounterSelect = new System.Windows.Forms.Button();
            label3 = new System.Windows.Forms.Label();
            this.cbbCounter = new System.Windows.Forms.ComboBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            pLogin.SuspendLayout();
            pMin.SuspendLayout();
            pMore.SuspendLayout();
            panel1.SuspendLayout();
            pCounter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pLogin
            // 
            pLogin.BackColor = System.Drawing.SystemColors.ActiveCaption;
            pLogin.Controls.Add(label4);
            pLogin.Controls.Add(btnLogin);
            pLogin.Controls.Add(this.txtPass);
            pLogin.Controls.Add(this.txtUsername);
            pLogin.Controls.Add(this.txtServer);
            pLogin.Controls.Add(label1);
            pLogin.Location = new System.Drawing.Point(2, 0);
            pLogin.Name = "pLogin";
            pLogin.Size = new System.Drawing.Size(312, 155);
            pLogin.TabIndex = 0;
            pLogin.Paint += new System.Windows.Forms.PaintEventHandler(this.pLogin_Paint);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Segoe UI", 8.142858F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point);
            label4.ForeColor = System.Drawing.SystemColors.Control;
            label4.Location = new System.Drawing.Point(160, 137);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(138, 13);
            label4.TabIndex = 5;
            label4.Text = "Hỗ trợ (zalo): 0900 000 000";
            label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // btnLogin
            // 
            btnLogin.BackColor = System.Drawing.SystemColors.MenuHighlight;
            btnLogin.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            btnLogin.ForeColor = System.Drawing.SystemColors.Window;
            btnLogin.Location = new System.Drawing.Point(12, 102);
            btnLogin.Name = "btnLogin";
            btnLogin.Size = new System.Drawing.Size(299, 23);
            btnLogin.TabIndex = 4;
            btnLogin.Text = "ĐĂNG NHẬP";
            btnLogin.UseVisualStyleBackColor = false;
            btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // txtPass
            // 
            this.txtPass.Location = new System.Drawing.Point(13, 80);
            this.txtPass.Name = "txtPass";
            this.txtPass.PasswordChar = '*';
            this.txtPass.PlaceholderText = "Password";
            this.txtPass.Size = new System.Drawing.Size(296, 23);
            this.txtPass.TabIndex = 3;
            this.txtPass.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPass_KeyUp);
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(13, 56);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.PlaceholderText = "Account";
            this.txtUsername.Size = new System.Drawing.Size(296, 23);
            this.txtUsername.TabIndex = 2;
            this.txtUsername.TextChanged += new System.EventHandler(this.txtUsername_TextChanged);
            this.txtUsername.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtUsername_KeyUp);
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(13, 34);
            this.txtServer.Name = "txtServer";
            this.txtServer.PlaceholderText = "Server";
            this.txtServer.Size = new System.Drawing.Size(296, 23);
            this.txtServer.TabIndex = 1;
            this.txtServer.TextChanged += new System.EventHandler(this.txtServer_TextChanged);
            this.txtServer.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtServer_KeyUp);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label1.ForeColor = System.Drawing.SystemColors.HotTrack;
            label1.Location = new System.Drawing.Point(75, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(147, 19);
            label1.TabIndex = 0;
            label1.Text = "ĐĂNG NHẬP GỌI SỐ";
            label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // pMin
            // 
            pMin.Controls.Add(btnOpen);
            pMin.Controls.Add(this.lblWaiting);
            pMin.Controls.Add(this.btnReCallNum);
            pMin.Controls.Add(this.btnGetNew);
            pMin.Controls.Add(this.btnConvert);
            pMin.Controls.Add(this.btnIgnore);
            pMin.Controls.Add(this.btnReCall);
            pMin.Controls.Add(this.btnNext);
            pMin.Controls.Add(this.lblCurrentNum);
            pMin.Controls.Add(this.lblEmpName);
            pMin.Controls.Add(this.lblCounter);
            pMin.Location = new System.Drawing.Point(0, 161);
            pMin.Name = "pMin";
            pMin.Size = new System.Drawing.Size(312, 400);
            pMin.TabIndex = 1;
            // 
            // btnOpen
            // 
            btnOpen.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            btnOpen.ForeColor = System.Drawing.SystemColors.HotTrack;
            btnOpen.Location = new System.Drawing.Point(120, 212);
            btnOpen.Name = "btnOpen";
            btnOpen.Size = new System.Drawing.Size(93, 25);
            btnOpen.TabIndex = 10;
            btnOpen.Text = "MỞ RỘNG";
            btnOpen.UseVisualStyleBackColor = true;
            btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // lblWaiting
            // 
            this.lblWaiting.AutoSize = true;
            this.lblWaiting.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblWaiting.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblWaiting.ForeColor = System.Drawing.Color.Red;
            this.lblWaiting.Location = new System.Drawing.Point(96, 185);
            this.lblWaiting.Name = "lblWaiting";
            this.lblWaiting.Size = new System.Drawing.Size(70, 28);
            this.lblWaiting.TabIndex = 9;
            this.lblWaiting.Text = "label2";
            this.lblWaiting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnReCallNum
            // 
            this.btnReCallNum.Location = new System.Drawing.Point(221, 130);
            this.btnReCallNum.Name = "btnReCallNum";
            this.btnReCallNum.Size = new System.Drawing.Size(88, 55);
            this.btnReCallNum.TabIndex = 8;
            this.btnReCallNum.Text = "                                          Gọi Lại Số";
            this.btnReCallNum.UseVisualStyleBackColor = true;
            this.btnReCallNum.Click += new System.EventHandler(this.btnReCallNum_Click);
            // 
            // btnGetNew
            // 
            this.btnGetNew.Location = new System.Drawing.Point(120, 130);
            this.btnGetNew.Name = "btnGetNew";
            this.btnGetNew.Size = new System.Drawing.Size(88, 55);
            this.btnGetNew.TabIndex = 7;
            this.btnGetNew.Text = "                                          Lấy Số Mới";
            this.btnGetNew.UseVisualStyleBackColor = true;
            this.btnGetNew.Click += new System.EventHandler(this.btnGetNew_Click);
            // 
            // btnConvert
            // 
            this.btnConvert.Location = new System.Drawing.Point(18, 130);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(88, 55);
            this.btnConvert.TabIndex = 6;
            this.btnConvert.Text = "                                          Chuyển Số";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // btnIgnore
            // 
            this.btnIgnore.Location = new System.Drawing.Point(221, 74);
            this.btnIgnore.Name = "btnIgnore";
            this.btnIgnore.Size = new System.Drawing.Size(88, 55);
            this.btnIgnore.TabIndex = 5;
            this.btnIgnore.Text = "                                                 Bỏ Qua";
            this.btnIgnore.UseVisualStyleBackColor = true;
            this.btnIgnore.Click += new System.EventHandler(this.btnIgnore_Click);
            // 
            // btnReCall
            // 
            this.btnReCall.Location = new System.Drawing.Point(120, 74);
            this.btnReCall.Name = "btnReCall";
            this.btnReCall.Size = new System.Drawing.Size(88, 55);
            this.btnReCall.TabIndex = 4;
            this.btnReCall.Text = "                                               Gọi Lại";
            this.btnReCall.UseVisualStyleBackColor = true;
            this.btnReCall.Click += new System.EventHandler(this.btnReCall_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnNext.Location = new System.Drawing.Point(18, 74);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(88, 55);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "                                            Tiếp Theo";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblCurrentNum
            // 
            this.lblCurrentNum.AutoSize = true;
            this.lblCurrentNum.BackColor = System.Drawing.SystemColors.Menu;
            this.lblCurrentNum.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblCurrentNum.ForeColor = System.Drawing.Color.Red;
            this.lblCurrentNum.Location = new System.Drawing.Point(122, 40);
            this.lblCurrentNum.Name = "lblCurrentNum";
            this.lblCurrentNum.Size = new System.Drawing.Size(96, 37);
            this.lblCurrentNum.TabIndex = 2;
            this.lblCurrentNum.Text = "label2";
            this.lblCurrentNum.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblCurrentNum.Click += new System.EventHandler(this.lblCurrentNum_Click);
            // 
            // lblEmpName
            // 
            this.lblEmpName.AutoSize = true;
            this.lblEmpName.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblEmpName.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblEmpName.Location = new System.Drawing.Point(10, 16);
            this.lblEmpName.Name = "lblEmpName";
            this.lblEmpName.Size = new System.Drawing.Size(50, 19);
            this.lblEmpName.TabIndex = 1;
            this.lblEmpName.Text = "label2";
            // 
            // lblCounter
            // 
            this.lblCounter.AutoSize = true;
            this.lblCounter.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblCounter.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblCounter.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblCounter.Location = new System.Drawing.Point(10, 0);
            this.lblCounter.Name = "lblCounter";
            this.lblCounter.Size = new System.Drawing.Size(50, 19);
            this.lblCounter.TabIndex = 0;
            this.lblCounter.Text = "label2";
            // 
            // pMore
            // 
            pMore.Controls.Add(this.btnSmall);
            pMore.Controls.Add(this.btnLogout);
            pMore.Controls.Add(this.btnActive);
            pMore.Controls.Add(this.btnAutoCall);
            pMore.Controls.Add(panel1);
            pMore.Location = new System.Drawing.Point(320, 0);
            pMore.Name = "pMore";
            pMore.Size = new System.Drawing.Size(277, 410);
            pMore.TabIndex = 2;
            // 
            // btnSmall
            // 
            this.btnSmall.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnSmall.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnSmall.Location = new System.Drawing.Point(136, 379);
            this.btnSmall.Name = "btnSmall";
            this.btnSmall.Size = new System.Drawing.Size(99, 28);
            this.btnSmall.TabIndex = 11;
            this.btnSmall.Text = "THU GỌN";
            this.btnSmall.UseVisualStyleBackColor = true;
            this.btnSmall.Click += new System.EventHandler(this.btnSmall_Click);
            // 
            // btnLogout
            // 
            this.btnLogout.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnLogout.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.btnLogout.Location = new System.Drawing.Point(2, 340);
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.Size = new System.Drawing.Size(233, 31);
            this.btnLogout.TabIndex = 3;
            this.btnLogout.Text = "ĐĂNG XUẤT";
            this.btnLogout.UseVisualStyleBackColor = true;
            this.btnLogout.Click += new System.EventHandler(this.btnLogout_Click);
            // 
            // btnActive
            // 
            this.btnActive.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnActive.Location = new System.Drawing.Point(3, 306);
            this.btnActive.Name = "btnActive";
            this.btnActive.Size = new System.Drawing.Size(233, 31);
            this.btnActive.TabIndex = 2;
            this.btnActive.Text = "TIẾP NHẬN";
            this.btnActive.UseVisualStyleBackColor = true;
            this.btnActive.Click += new System.EventHandler(this.btnActive_Click);
            // 
            // btnAutoCall
            // 
            this.btnAutoCall.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnAutoCall.Location = new System.Drawing.Point(3, 273);
            this.btnAutoCall.Name = "btnAutoCall";
            this.btnAutoCall.Size = new System.Drawing.Size(233, 31);
            this.btnAutoCall.TabIndex = 1;
            this.btnAutoCall.Text = "MỞ QUẦY";
            this.btnAutoCall.UseVisualStyleBackColor = true;
            this.btnAutoCall.Click += new System.EventHandler(this.btnAutoCall_Click);
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            panel1.Controls.Add(this.cbbIgnore);
            panel1.Controls.Add(label2);
            panel1.Location = new System.Drawing.Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(233, 267);
            panel1.TabIndex = 0;
            // 
            // cbbIgnore
            // 
            this.cbbIgnore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cbbIgnore.FormattingEnabled = true;
            this.cbbIgnore.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbbIgnore.IntegralHeight = false;
            this.cbbIgnore.Location = new System.Drawing.Point(2, 31);
            this.cbbIgnore.Name = "cbbIgnore";
            this.cbbIgnore.Size = new System.Drawing.Size(231, 233);
            this.cbbIgnore.TabIndex = 1;
            this.cbbIgnore.SelectedIndexChanged += new System.EventHandler(this.cbbIgnore_SelectedIndexChanged);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label2.Location = new System.Drawing.Point(23, 4);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(187, 28);
            label2.TabIndex = 0;
            label2.Text = "Danh Sách Bỏ Qua";
            // 
            // pCounter
            // 
            pCounter.Controls.Add(this.btnCloseCounterSelect);
            pCounter.Controls.Add(label3);
            pCounter.Controls.Add(this.cbbCounter);
            pCounter.Location = new System.Drawing.Point(599, 3);
            pCounter.Name = "pCounter";
            pCounter.Size = new System.Drawing.Size(285, 404);
            pCounter.TabIndex = 3;
            // 
            // btnCloseCounterSelect
            // 
            this.btnCloseCounterSelect.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnCloseCounterSelect.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnCloseCounterSelect.Location = new System.Drawing.Point(183, 373);
            this.btnCloseCounterSelect.Name = "btnCloseCounterSelect";
            this.btnCloseCounterSelect.Size = new System.Drawing.Size(99, 28);
            this.btnCloseCounterSelect.TabIndex = 12;
            this.btnCloseCounterSelect.Text = "Đóng";
            this.btnCloseCounterSelect.UseVisualStyleBackColor = true;
            this.btnCloseCounterSelect.Click += new System.EventHandler(this.btnCloseCounterSelect_Click);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label3.Location = new System.Drawing.Point(82, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(131, 28);
            label3.TabIndex = 1;
            label3.Text = "CHỌN QUẦY";
            // 
            // cbbCounter
            // 
            this.cbbCounter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cbbCounter.FormattingEnabled = true;
            this.cbbCounter.Location = new System.Drawing.Point(4, 31);
            this.cbbCounter.Name = "cbbCounter";
            this.cbbCounter.Size = new System.Drawing.Size(278, 345);
            this.cbbCounter.TabIndex = 0;
            this.cbbCounter.SelectedIndexChanged += new System.EventHandler(this.cbbCounter_SelectedIndexChanged);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(887, 574);
            this.Controls.Add(pCounter);
            this.Controls.Add(pMore);
            this.Controls.Add(pMin);
            this.Controls.Add(pLogin);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "S_goiso";
            this.TopMost = true;
            this.MaximumSizeChanged += new System.EventHandler(this.Form1_MaximumSizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            pLogin.ResumeLayout(false);
            pLogin.PerformLayout();
            pMin.ResumeLayout(false);
            pMin.PerformLayout();
            pMore.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            pCounter.ResumeLayout(false);
            pCounter.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region panel Login
        private Panel pLogin;
        private Label label1;
        private TextBox txtServer;
        private TextBox txtUsername;
        private TextBox txtPass;
        private Button btnLogin;
        #endregion
        #region panel Min
        private Panel pMin;
        private Label lblCounter;
        private Label lblEmpName;
        private Label lblCurrentNum;
        private Button btnNext;
        private Button btnReCall;
        private Button btnOpen;
        private Label lblWaiting;
        private Button btnReCallNum;
        private Button btnGetNew;
        private Button btnConvert;
        private Button btnIgnore;
        #endregion
        #region panel more
        private Panel pMore;
        private Panel panel1;
        private Label label2;
        private ComboBox cbbIgnore;
        private Button btnAutoCall;
        private Button btnSmall;
        private Button btnLogout;
        private Button btnActive;
        #endregion

        #region counterPanel
        private Panel pCounter;
        private Label label3;
        private ComboBox cbbCounter;
        private System.Windows.Forms.Timer timer1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private Label label4;
        private Button btnCloseCounterSelect;
        #endregion
    }
}
