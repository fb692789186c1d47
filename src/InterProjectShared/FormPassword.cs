/*
 * A password prompt that shows the account read-only and preloads the save choice. On OK it writes
 * the password, the choice and a confirmation flag back into the caller's AccountInfo before
 * closing.
 */
using System;
using System.Windows.Forms;

namespace InterProjectShared
{
	public partial class FormPassword : Form
	{
		private AccountInfo m_accountInfo;

		public FormPassword(AccountInfo accountInfo)
		{
			InitializeComponent();
			m_accountInfo = accountInfo;
			this.textBoxAccountName.Text = accountInfo.m_accountName;
			this.checkBoxSavePassword.Checked = accountInfo.m_savePasswordFlag;
		}
		private void buttonOK_Click(object sender, EventArgs e)
		{
			m_accountInfo.m_accountPassword = this.textBoxPassword.Text;
			m_accountInfo.m_savePasswordFlag = this.checkBoxSavePassword.Checked;
			m_accountInfo.m_confirmChange = true;
			this.Close();
		}
	}
}
