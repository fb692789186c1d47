namespace PowerPMReporter
{
	partial class FormSetting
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
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxAccountName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.checkBoxSavePassword = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxPop3Address = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxPop3Port = new System.Windows.Forms.TextBox();
			this.checkBoxPop3SSL = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxSmtpAddress = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.textBoxSmtpPort = new System.Windows.Forms.TextBox();
			this.checkBoxSmtpSSL = new System.Windows.Forms.CheckBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.TabIndex = 0;
			this.label1.Text = "邮箱帐号：";
			// 
			// textBoxAccountName
			// 
			this.textBoxAccountName.Location = new System.Drawing.Point(85, 12);
			this.textBoxAccountName.Name = "textBoxAccountName";
			this.textBoxAccountName.Size = new System.Drawing.Size(200, 20);
			this.textBoxAccountName.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 45);
			this.label2.Name = "label2";
			this.label2.TabIndex = 2;
			this.label2.Text = "邮箱密码：";
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(85, 42);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new System.Drawing.Size(200, 20);
			this.textBoxPassword.TabIndex = 3;
			// 
			// checkBoxSavePassword
			// 
			this.checkBoxSavePassword.AutoSize = true;
			this.checkBoxSavePassword.Location = new System.Drawing.Point(85, 73);
			this.checkBoxSavePassword.Name = "checkBoxSavePassword";
			this.checkBoxSavePassword.TabIndex = 4;
			this.checkBoxSavePassword.Text = "保存密码";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 105);
			this.label3.Name = "label3";
			this.label3.TabIndex = 5;
			this.label3.Text = "POP3地址：";
			// 
			// textBoxPop3Address
			// 
			this.textBoxPop3Address.Location = new System.Drawing.Point(85, 102);
			this.textBoxPop3Address.Name = "textBoxPop3Address";
			this.textBoxPop3Address.Size = new System.Drawing.Size(200, 20);
			this.textBoxPop3Address.TabIndex = 6;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 135);
			this.label4.Name = "label4";
			this.label4.TabIndex = 7;
			this.label4.Text = "POP3端口：";
			// 
			// textBoxPop3Port
			// 
			this.textBoxPop3Port.Location = new System.Drawing.Point(85, 132);
			this.textBoxPop3Port.Name = "textBoxPop3Port";
			this.textBoxPop3Port.Size = new System.Drawing.Size(200, 20);
			this.textBoxPop3Port.TabIndex = 8;
			// 
			// checkBoxPop3SSL
			// 
			this.checkBoxPop3SSL.AutoSize = true;
			this.checkBoxPop3SSL.Location = new System.Drawing.Point(85, 163);
			this.checkBoxPop3SSL.Name = "checkBoxPop3SSL";
			this.checkBoxPop3SSL.TabIndex = 9;
			this.checkBoxPop3SSL.Text = "POP3加密（SSL）";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 195);
			this.label5.Name = "label5";
			this.label5.TabIndex = 10;
			this.label5.Text = "SMTP地址：";
			// 
			// textBoxSmtpAddress
			// 
			this.textBoxSmtpAddress.Location = new System.Drawing.Point(85, 192);
			this.textBoxSmtpAddress.Name = "textBoxSmtpAddress";
			this.textBoxSmtpAddress.Size = new System.Drawing.Size(200, 20);
			this.textBoxSmtpAddress.TabIndex = 11;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 225);
			this.label6.Name = "label6";
			this.label6.TabIndex = 12;
			this.label6.Text = "SMTP端口：";
			// 
			// textBoxSmtpPort
			// 
			this.textBoxSmtpPort.Location = new System.Drawing.Point(85, 222);
			this.textBoxSmtpPort.Name = "textBoxSmtpPort";
			this.textBoxSmtpPort.Size = new System.Drawing.Size(200, 20);
			this.textBoxSmtpPort.TabIndex = 13;
			// 
			// checkBoxSmtpSSL
			// 
			this.checkBoxSmtpSSL.AutoSize = true;
			this.checkBoxSmtpSSL.Location = new System.Drawing.Point(85, 253);
			this.checkBoxSmtpSSL.Name = "checkBoxSmtpSSL";
			this.checkBoxSmtpSSL.TabIndex = 14;
			this.checkBoxSmtpSSL.Text = "SMTP加密（SSL）";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(129, 285);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 15;
			this.buttonOK.Text = "确定";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(210, 285);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 16;
			this.buttonCancel.Text = "取消";
			// 
			// FormSetting
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(300, 320);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBoxAccountName);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBoxPassword);
			this.Controls.Add(this.checkBoxSavePassword);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBoxPop3Address);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.textBoxPop3Port);
			this.Controls.Add(this.checkBoxPop3SSL);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.textBoxSmtpAddress);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.textBoxSmtpPort);
			this.Controls.Add(this.checkBoxSmtpSSL);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSetting";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "设置";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxAccountName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.CheckBox checkBoxSavePassword;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxPop3Address;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBoxPop3Port;
		private System.Windows.Forms.CheckBox checkBoxPop3SSL;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBoxSmtpAddress;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox textBoxSmtpPort;
		private System.Windows.Forms.CheckBox checkBoxSmtpSSL;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
	}
}
