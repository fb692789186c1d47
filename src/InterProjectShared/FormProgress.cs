/*
 * Runs a caller's DoWork handler on the form's BackgroundWorker while the dialog is modal, moves
 * the bar on each reported percentage, and closes when the work ends.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace InterProjectShared
{
	/// <summary>
	/// 模式进度对话框：在后台线程执行任务并显示进度，任务结束后关闭；任务给出m_resultText或抛出异常时
	/// 向用户显示该文本。
	/// </summary>
	public partial class FormProgress : Form
	{
		public string m_resultText = "";
		private object m_argument;

		public FormProgress(string titleText, string messageText)
		{
			InitializeComponent();
			this.Text = titleText;
			this.labelMessage.Text = messageText;
		}
		/// <summary>
		/// 对话框句柄创建后（Shown）才启动任务，任务可以Invoke到本对话框上；任务结束、对话框关闭后才返回。
		/// </summary>
		public void CallBackgroundWork(DoWorkEventHandler doWorkEventHandler, object argument, IWin32Window owner = null)
		{
			m_argument = argument;
			// Handlers accumulate on the worker, so a second call on the same instance also runs
			// the earlier handler.
			this.backgroundWorker.DoWork += doWorkEventHandler;
			this.ShowDialog(owner);
			if (!m_resultText.Equals("")) MessageBox.Show(owner, m_resultText, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
		private void FormProgress_Shown(object sender, EventArgs e)
		{
			this.backgroundWorker.RunWorkerAsync(m_argument);
		}
		private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Runs on the UI thread; a percentage outside the bar's default 0 to 100 range throws.
			this.progressBar.Value = e.ProgressPercentage;
		}
		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Only an exception sets the text here; a handler can also set m_resultText itself.
			if (null != e.Error) m_resultText = e.Error.Message;
			this.Close();
		}
	}
}
