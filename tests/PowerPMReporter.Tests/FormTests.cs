/*
 * Drives the reporter's dialogs and main window directly on the test thread, then checks what they
 * show and what they write to the account table. Each test builds real forms, finds their controls
 * by name through the ProgramTest helpers, and presses buttons with PerformClick. A DialogWatcher
 * closes message boxes on a timer so they cannot block the modal loop, and records their texts for
 * the assertions. Stored settings are read back with QueryValue after each Configure call, so each
 * query sees only the latest saved row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using InterProjectShared;
using PowerPMShared;
using Xunit;

namespace PowerPMReporter.Tests
{
	/// <summary>
	/// Inherits ProgramTest, so each test starts in the shared work folder with the database file
	/// deleted.
	/// </summary>
	public class FormTests : ProgramTest
	{
		[Fact]
		public void SettingsShowTheStoredRowRefuseABadPortAndSaveThePassword()
		{
			// The ProgramTest constructor deletes the database file, so a main form is created and
			// disposed first; the assertions below expect the settings dialog to find a stored
			// account row afterwards.
			new FormReporter().Dispose();
			using (DialogWatcher watcher = new DialogWatcher())
			{
				FormSetting formSetting = new FormSetting();
				formSetting.Show();
				Assert.Equal("pop.qq.com", Find<TextBox>(formSetting, "textBoxPop3Address").Text);
				Assert.Equal("995", Find<TextBox>(formSetting, "textBoxPop3Port").Text);
				// A port with a trailing letter must be refused: the watcher collects exactly one
				// message box, and the dialog stays open instead of closing on OK.
				Find<TextBox>(formSetting, "textBoxSmtpPort").Text = "25a";
				Find<Button>(formSetting, "buttonOK").PerformClick();
				Assert.Equal(new[] { "端口必须是数字！" }, watcher.messageTexts);
				Assert.True(formSetting.Visible);
				// The refused OK left the dialog open, so it is closed here before Configure opens
				// a fresh one.
				formSetting.Close();
			}
			Configure("密码 ü'", true, 1110, 1025);
			// Configure points both servers at the loopback address with SSL off. The port is
			// expected back as a long (1110L) and the SSL flag as the text N.
			Assert.Equal(new object[] { 1110L, "127.0.0.1", "N" }, new[] { QueryValue("select pop3_port from account"), QueryValue("select smtp_address from account"), QueryValue("select smtp_ssl_flag from account") });
			// The password column holds ciphertext, so it is compared only after decryption; the
			// mix of non-ASCII characters and a quote tests the round trip through the SQL write.
			Assert.Equal("密码 ü'", SecurityTool.DecryptString((string)QueryValue("select account_password from account")));
			Configure("密码 ü'", false, 1110, 1025); // a password not to be saved is not stored
			Assert.Equal("", SecurityTool.DecryptString((string)QueryValue("select account_password from account")));
			Assert.Equal("N", QueryValue("select save_password_flag from account"));
		}

		[Fact]
		public void PasswordIsTakenOnlyWhenTheUserConfirms()
		{
			// Runs the same steps once per button, so the confirmed and cancelled outcomes are
			// checked against identical input.
			foreach (string buttonName in new[] { "buttonOK", "buttonCancel" })
			{
				// Each pass gets a fresh AccountInfo with an empty password and saving off, so a
				// cancelled pass can be seen to leave those values untouched.
				AccountInfo accountInfo = new AccountInfo("reporter@mailbox.example", "", false);
				using (FormPassword formPassword = new FormPassword(accountInfo))
				{
					formPassword.Show();
					Assert.Equal("reporter@mailbox.example", Find<TextBox>(formPassword, "textBoxAccountName").Text);
					Find<TextBox>(formPassword, "textBoxPassword").Text = "secret";
					Find<CheckBox>(formPassword, "checkBoxSavePassword").Checked = true;
					Find<Button>(formPassword, buttonName).PerformClick();
				}
				// Only the OK pass should copy the typed password and the check box into
				// accountInfo and set m_confirmChange; after Cancel all three keep their starting
				// values.
				bool confirmed = "buttonOK" == buttonName;
				Assert.Equal(confirmed, accountInfo.m_confirmChange);
				Assert.Equal(confirmed ? "secret" : "", accountInfo.m_accountPassword);
				Assert.Equal(confirmed, accountInfo.m_savePasswordFlag);
			}
		}

		[Fact]
		public void ProgressReturnsAfterTheWorkAndShowsItsError()
		{
			using (DialogWatcher watcher = new DialogWatcher())
			{
				FormProgress formProgress = new FormProgress("接收反馈单", "请稍候……");
				bool workDone = false;
				// CallBackgroundWork is expected to block until the work ends: workDone is read
				// right after it returns, and the exception thrown at the end must reach the user
				// as a message box.
				formProgress.CallBackgroundWork(delegate(object sender, DoWorkEventArgs e)
				{
					((FormProgress)e.Argument).Invoke(new MethodInvoker(delegate { Assert.True(formProgress.IsHandleCreated); }));
					((BackgroundWorker)sender).ReportProgress(50);
					// The pause leaves time for the ReportProgress call above to reach the form
					// before the work ends.
					System.Threading.Thread.Sleep(300);
					workDone = true;
					// Thrown after workDone is set, so the assertions can tell that the work ran
					// to its end and that its error text was shown.
					throw new InvalidOperationException("服务器无应答");
				}, formProgress);
				Assert.True(workDone);
				Assert.False(formProgress.Visible);
				Assert.Equal(new[] { "服务器无应答" }, watcher.messageTexts);
			}
		}

		[Fact]
		public void TitleBarButtonsAndTheEdgeChangeTheWindow()
		{
			using (FormReporter form = new FormReporter())
			{
				form.Show();
				// A known position and size give the restore step an exact rectangle to compare
				// with.
				form.Bounds = new Rectangle(100, 100, 800, 600);
				CustomizedFormTitle title = Find<CustomizedFormTitle>(form, "customizedFormTitle1");
				Assert.Equal("Contoso进度计划反馈软件", title.TitleText);
				Find<Button>(title, "buttonMaximize").PerformClick();
				// Maximizing fills the screen's working area, not its full bounds; the second
				// click restores the rectangle set above.
				Assert.Equal(Screen.FromControl(form).WorkingArea, form.Bounds);
				Find<Button>(title, "buttonMaximize").PerformClick();
				Assert.Equal(new Rectangle(100, 100, 800, 600), form.Bounds);

				// Dragging the right edge: wider, but never below the minimum size.
				Cursor.Position = new Point(899, 300);
				// The handlers are private, so they are called through reflection. Mouse arguments
				// use client coordinates while Cursor.Position uses screen coordinates: with the
				// left edge at 100, screen x 899 matches client x 799 at the right edge.
				Call(form, "FormReporter_MouseDown", form, new MouseEventArgs(MouseButtons.Left, 1, 799, 200, 0));
				Cursor.Position = new Point(949, 300);
				Call(form, "FormReporter_MouseMove", form, new MouseEventArgs(MouseButtons.Left, 0, 849, 200, 0));
				// Moving the cursor 50 pixels right, from 899 to 949, widens the form from 800 to
				// 850; the left edge and the height stay put.
				Assert.Equal(new Rectangle(100, 100, 850, 600), form.Bounds);
				Cursor.Position = new Point(299, 300);
				Call(form, "FormReporter_MouseMove", form, new MouseEventArgs(MouseButtons.Left, 0, 199, 200, 0));
				// Dragging back to screen x 299 would ask for a width near 200, but the form stops
				// at 720.
				Assert.Equal(new Rectangle(100, 100, 720, 600), form.Bounds);
				// A move with no button pressed only updates the cursor; at the client origin the
				// diagonal resize cursor is expected.
				Call(form, "FormReporter_MouseMove", form, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
				Assert.Equal(Cursors.SizeNWSE, form.Cursor);

				// The custom title bar's close button must dispose the form, not just hide it.
				Find<Button>(title, "buttonClose").PerformClick();
				Assert.True(form.IsDisposed);
			}
		}
	}
}
