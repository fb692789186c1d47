/*
 * Loads the mail account settings from the account table into the dialog when it is constructed,
 * and writes them back in one update when OK passes the port check. The stored password goes
 * through SecurityTool both ways: decrypted for display and encrypted on save. Cancel closes
 * through the designer's DialogResult without touching the database.
 */
using System;
using System.Windows.Forms;
using InterProjectShared;

namespace PowerPMReporter
{
	/// <summary>
	/// 显示并保存account表中的邮箱帐号设置。不保存密码时存入空密码，接收和回复时再询问。
	/// </summary>
	public partial class FormSetting : Form
	{
		public FormSetting()
		{
			InitializeComponent();
			ADODB.Connection con = SharedUtility.ConnectToDatabase();
			ADODB.Recordset rs = SharedUtility.GetRecordset("select * from account", con);
			ADODB.Fields fld = rs.Fields;
			// Only the recordset's current record is read, which right after opening is the first
			// row of account; Convert.ToString turns a DBNull value into an empty string.
			this.textBoxAccountName.Text = Convert.ToString(fld["account_name"].Value);
			this.textBoxPassword.Text = SecurityTool.DecryptString(Convert.ToString(fld["account_password"].Value));
			// Flag columns hold "Y" or "N"; any other value, DBNull included, leaves the box
			// unchecked.
			this.checkBoxSavePassword.Checked = fld["save_password_flag"].Value.Equals("Y");
			this.textBoxPop3Address.Text = Convert.ToString(fld["pop3_address"].Value);
			this.textBoxPop3Port.Text = Convert.ToString(fld["pop3_port"].Value);
			this.checkBoxPop3SSL.Checked = fld["pop3_ssl_flag"].Value.Equals("Y");
			this.textBoxSmtpAddress.Text = Convert.ToString(fld["smtp_address"].Value);
			this.textBoxSmtpPort.Text = Convert.ToString(fld["smtp_port"].Value);
			this.checkBoxSmtpSSL.Checked = fld["smtp_ssl_flag"].Value.Equals("Y");
			rs.Close();
			con.Close();
		}
		private void buttonOK_Click(object sender, EventArgs e)
		{
			int pop3Port, smtpPort;
			// Both ports are parsed before any connection is opened, so a non-numeric port leaves
			// the database untouched.
			if (!int.TryParse(this.textBoxPop3Port.Text, out pop3Port) || !int.TryParse(this.textBoxSmtpPort.Text, out smtpPort)) //端口列为整数，接收时还要转换
			{
				MessageBox.Show(this, "端口必须是数字！", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			ADODB.Connection con = SharedUtility.ConnectToDatabase();
			// With the save box unchecked, the password column receives the encryption of an empty
			// string; the statement has no WHERE clause, so every row of account receives these
			// values.
			SharedUtility.ExecuteCommand("update account set account_name = ?, account_password = ?, save_password_flag = ?, pop3_address = ?, pop3_port = ?, pop3_ssl_flag = ?, smtp_address = ?, smtp_port = ?, smtp_ssl_flag = ?", con,
				this.textBoxAccountName.Text, SecurityTool.EncryptString(this.checkBoxSavePassword.Checked ? this.textBoxPassword.Text : ""), this.checkBoxSavePassword.Checked ? "Y" : "N",
				this.textBoxPop3Address.Text, pop3Port, this.checkBoxPop3SSL.Checked ? "Y" : "N",
				this.textBoxSmtpAddress.Text, smtpPort, this.checkBoxSmtpSSL.Checked ? "Y" : "N");
			con.Close();
			this.Close();
		}
	}
}
