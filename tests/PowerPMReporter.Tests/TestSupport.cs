/*
 * Every test class derives from ProgramTest. Its constructor points the process at one temporary
 * folder and deletes the database file there, so each test starts from no database while the
 * program keeps its fixed path. Tests reach the program's forms through name lookups and
 * reflection rather than public members. DialogWatcher closes the modal dialogs those forms open,
 * so calls such as PerformClick can return. Mail tests share one MailServerFixture, which starts
 * the local servers through a repository script and stops them at the end. All tests run serially
 * because they share the folder, the database and the program's static state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using InterProjectShared;
using PowerPMReporter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PowerPMReporter.Tests
{
	/// <summary>
	/// The program keeps its database in the working folder and fixes that path on first use, so
	/// every test runs in one folder and starts from no database.
	/// </summary>
	public abstract class ProgramTest
	{
		/// <summary>
		/// The sample mail's sheet lands under this GUID, and the tree views name the sheet's nodes
		/// by it.
		/// </summary>
		public const string SheetGuid = "0b6d5a52-3f2e-4c1a-9d7e-5a1f2c3b4d01";
		/// <summary>
		/// Created when the class is first used, with a random name, so separate runs do not share
		/// files.
		/// </summary>
		private static readonly string workFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "PowerPMReporter.Tests." + Guid.NewGuid().ToString("N"))).FullName;

		protected ProgramTest()
		{
			Environment.CurrentDirectory = workFolder;
			// File.Delete does nothing when the file is absent, so the first test also starts from
			// no database.
			File.Delete(Path.Combine(workFolder, "PowerReporter.mdb"));
		}
		public static string RepositoryFile(string relativePath)
		{
			// Walks up from the test binaries' folder to the first ancestor that contains the
			// relative path, so data and scripts are found however deep the output folder is. It
			// throws when no ancestor has the path.
			for (DirectoryInfo folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); null != folder; folder = folder.Parent)
				if (File.Exists(Path.Combine(folder.FullName, relativePath))) return Path.Combine(folder.FullName, relativePath);
			throw new FileNotFoundException(relativePath);
		}
		public static POP3Response ParseMailFile(string path)
		{
			POP3Response response = new POP3Response();
			// Folding CRLF to LF first keeps the second replace from turning an existing CRLF into
			// CR CR LF, so files saved with either line ending reach the parser with CRLF only.
			POP3ResponseParser.ParseMessage(File.ReadAllText(path).Replace("\r\n", "\n").Replace("\n", "\r\n"), response);
			return response;
		}
		public static string SampleSheetXml()
		{
			// Returns the sample mail's XML attachment as text, so tests can edit it as a string
			// before sending it again.
			return POP3ResponseParser.GetXmlDocument(ParseMailFile(RepositoryFile("tests/data/FeedbackSheet.eml")).responseAttachment[FeedbackSheetConstant.xmlName].documentData).OuterXml;
		}
		public static void SaveSampleSheet(FeedbackInfo feedbackInfo, int replyCount, string approvalStatus)
		{
			// Stores the sample sheet under SheetGuid with the given reply count and status; the
			// other columns are fixed sample values.
			feedbackInfo.SaveFeedbackSheet(SheetGuid, replyCount, approvalStatus, "2026-12-01 09:00:00", "planner@plan.example", "reporter@mailbox.example",
				FeedbackSheetConstant.mailSubject, "", SampleSheetXml(), "一号楼主体结构", "2026-12-31", "2026-12-01");
		}
		public static object QueryValue(string queryString)
		{
			// Opens and closes its own connection for each query. It returns null when no row
			// matches, otherwise the first column of the first row as the database returns it.
			ADODB.Connection con = SharedUtility.ConnectToDatabase();
			ADODB.Recordset rs = SharedUtility.GetRecordset(queryString, con);
			object value = rs.EOF ? null : rs.Fields[0].Value;
			rs.Close();
			con.Close();
			return value;
		}
		public static object Call(object target, string methodName, params object[] arguments)
		{
			// Finds a non-public instance method by name. A wrong name makes GetMethod return null
			// and the call throw, and any exception from the handler comes back wrapped in
			// TargetInvocationException.
			return target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, arguments);
		}
		public static T Find<T>(Control form, string name) where T : Control
		{
			// Searches all nested controls; taking the first match throws when no control has the
			// name.
			return (T)form.Controls.Find(name, true)[0];
		}
		public static void Click(FormReporter form, string buttonName)
		{
			// Toolbar buttons are items, not controls, so they are looked up in the strip's item
			// collection.
			Find<ToolStrip>(form, "toolStripInFormReporter").Items[buttonName].PerformClick();
		}
		public static string[] ChildNames(TreeNode node)
		{
			return node.Nodes.Cast<TreeNode>().Select(child => child.Name).ToArray();
		}
		/// <summary>Fills and confirms the settings dialog as a user would.</summary>
		public static void Configure(string password, bool savePassword, int pop3Port, int smtpPort)
		{
			// Both servers go to the loopback address with SSL off, so callers choose only the
			// password, the saving flag and the ports.
			FormSetting formSetting = new FormSetting();
			formSetting.Show();
			Find<TextBox>(formSetting, "textBoxPassword").Text = password;
			Find<CheckBox>(formSetting, "checkBoxSavePassword").Checked = savePassword;
			Find<TextBox>(formSetting, "textBoxPop3Address").Text = "127.0.0.1";
			Find<TextBox>(formSetting, "textBoxPop3Port").Text = pop3Port.ToString();
			Find<CheckBox>(formSetting, "checkBoxPop3SSL").Checked = false;
			Find<TextBox>(formSetting, "textBoxSmtpAddress").Text = "127.0.0.1";
			Find<TextBox>(formSetting, "textBoxSmtpPort").Text = smtpPort.ToString();
			Find<CheckBox>(formSetting, "checkBoxSmtpSSL").Checked = false;
			Find<Button>(formSetting, "buttonOK").PerformClick();
		}
		public static int FreePort()
		{
			// Port 0 lets the system pick an unused loopback port. The listener stops right away,
			// so the port is free at that moment but not reserved.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}
	}

	/// <summary>
	/// Answers the dialogs the program opens while the test thread sits in a modal loop: types the
	/// password into FormPassword, and closes message boxes, keeping their texts.
	/// </summary>
	public class DialogWatcher : IDisposable
	{
		/// <summary>
		/// Texts of the closed message boxes, in the order they were seen.
		/// </summary>
		public readonly List<string> messageTexts = new List<string>();
		public int passwordPromptCount;
		public string password = "";
		public bool savePassword;
		/// <summary>
		/// A Windows Forms timer ticks through the message loop of the thread that created it, so
		/// it still runs while a modal dialog or message box keeps that thread in its own loop.
		/// </summary>
		private readonly Timer timer = new Timer() { Interval = 100 };

		public DialogWatcher()
		{
			timer.Tick += delegate
			{
				// Copies the open forms to a list first, because pressing OK or closing a box
				// changes Application.OpenForms during the loop.
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				{
					if (form is FormPassword && form.Visible)
					{
						passwordPromptCount++;
						ProgramTest.Find<TextBox>(form, "textBoxPassword").Text = password;
						ProgramTest.Find<CheckBox>(form, "checkBoxSavePassword").Checked = savePassword;
						ProgramTest.Find<Button>(form, "buttonOK").PerformClick();
					}
					if ("MessageBoxForm" == form.GetType().Name && form.Visible)
					{
						// Message boxes are matched by their class name, and their text is read
						// from a private field by reflection.
						messageTexts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
						form.Close();
					}
				}
			};
			timer.Start();
		}
		public void Dispose()
		{
			// Disposing the timer stops further ticks, so dialogs opened after this are not
			// answered.
			timer.Dispose();
		}
	}

	/// <summary>dovecot (POP3) and aiosmtpd (SMTP) on 127.0.0.1, through the project's script.</summary>
	public class MailServerFixture : IDisposable
	{
		/// <summary>
		/// Both ports are taken from FreePort when the fixture is built and then passed to the
		/// script.
		/// </summary>
		public readonly int pop3Port = ProgramTest.FreePort(), smtpPort = ProgramTest.FreePort();
		public readonly string folder = Path.Combine(Path.GetTempPath(), "PowerPMReporter.Mail." + Guid.NewGuid().ToString("N"));

		public MailServerFixture()
		{
			// The account created here matches the user and password that the tests log in with.
			Script("start", folder, pop3Port.ToString(), smtpPort.ToString(), "reporter@mailbox.example", "secret");
		}
		public void Deliver(string mailFile)
		{
			Script("deliver", folder, mailFile);
		}
		public string[] MailFiles()
		{
			// Files in both the new and cur folders of the Maildir count, so mails that have been
			// fetched but not deleted are still seen.
			return Directory.GetFiles(Path.Combine(folder, "Maildir", "new")).Concat(Directory.GetFiles(Path.Combine(folder, "Maildir", "cur"))).ToArray();
		}
		public void EmptyMailbox()
		{
			foreach (string mailFile in MailFiles()) File.Delete(mailFile);
		}
		public void Dispose()
		{
			Script("stop", folder);
		}
		private static void Script(params string[] arguments)
		{
			// Each argument is wrapped in double quotes for bash, so paths with spaces stay whole.
			// A nonzero exit code becomes an exception that names the script command.
			Process process = Process.Start(new ProcessStartInfo("bash", "\"" + ProgramTest.RepositoryFile("scripts/mailserver.sh") + "\" \"" + string.Join("\" \"", arguments) + "\"") { UseShellExecute = false });
			process.WaitForExit();
			if (0 != process.ExitCode) throw new InvalidOperationException("mailserver.sh " + arguments[0] + " failed");
		}
	}
	/// <summary>
	/// Binds the collection name used by MailTests to the fixture, so xUnit creates one
	/// MailServerFixture for all tests in that collection and disposes it after them.
	/// </summary>
	[CollectionDefinition("mail")]
	public class MailCollection : ICollectionFixture<MailServerFixture> { }
}
