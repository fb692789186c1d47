/*
 * A mutable holder handed to the password dialog, which writes the user's entries back into these
 * public fields.
 */
namespace InterProjectShared
{
	/// <summary>
	/// FormPassword的输入输出：用户确认后m_confirmChange为真，m_accountPassword与m_savePasswordFlag为输入值。
	/// </summary>
	public class AccountInfo
	{
		public string m_accountName;
		public string m_accountPassword;
		public bool m_savePasswordFlag;
		/// <summary>
		/// Stays false if the dialog closes without OK.
		/// </summary>
		public bool m_confirmChange = false;

		public AccountInfo(string accountName, string accountPassword, bool savePasswordFlag)
		{
			m_accountName = accountName;
			m_accountPassword = accountPassword;
			m_savePasswordFlag = savePasswordFlag;
		}
	}
}
