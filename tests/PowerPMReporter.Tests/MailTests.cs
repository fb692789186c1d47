/*
 * Tests mail handling against local POP3 and SMTP servers that are shared by every test in the
 * mail collection. The parser tests give raw message text to POP3ResponseParser, or fetch it
 * through POP3Client over a real connection. The form tests use FormReporter's toolbar to receive,
 * reply to and reject a feedback sheet. They then check the tree views, the database and the mails
 * left on the server. The constructor empties the mailbox before each test, so each test sees only
 * the mails it delivers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using InterProjectShared;
using Xunit;

namespace PowerPMReporter.Tests
{
	/// <summary>
	/// Joins the collection whose fixture starts the servers once and stops them after the
	/// collection's last test.
	/// </summary>
	[Collection("mail")]
	public class MailTests : ProgramTest
	{
		private readonly MailServerFixture servers;

		/// <summary>
		/// xUnit builds a new instance for each test, so this runs before each one and clears mails
		/// left by the previous test.
		/// </summary>
		public MailTests(MailServerFixture servers)
		{
			this.servers = servers;
			servers.EmptyMailbox();
		}
		/// <summary>
		/// Parses every stored mail file, new or already read, and keeps those whose decoded
		/// subject matches exactly; an empty array means no such mail is left on the server.
		/// </summary>
		private POP3Response[] Mails(string subject)
		{
			return servers.MailFiles().Select(mailFile => ParseMailFile(mailFile)).Where(mail => mail.responseHeader.mailSubject == subject).ToArray();
		}

		[Fact]
		public void ParserDecodesEncodedWordsAndBothTransferEncodings()
		{
			POP3Response response = new POP3Response();
			// The subject spans two header lines and mixes B and Q encoded words. The whitespace
			// between adjacent encoded words must be dropped, and the underscore in a Q word
			// stands for a space.
			POP3ResponseParser.ParseMessage("Subject: =?utf-8?B?6L+b5bqm?= =?utf-8?Q?=E8=AE=A1=E5?=\r\n =?utf-8?Q?=88=92_A?=\r\n" +
				"From: \"=?utf-8?Q?=E8=AE=A1?=\" <planner@plan.example>\r\nContent-Type: multipart/mixed; boundary=\"b1\"\r\n\r\npreamble\r\n" +
				"--b1\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Transfer-Encoding: quoted-printable\r\n\r\n=E8=BF=9B=E5=BA=A6 a=3Db=\r\n c\r\n" +
				"--b1\r\nContent-Type: application/octet-stream; name=\"=?utf-8?B?5Y+N6aaI5Y2VLnhtbA==?=\"\r\nContent-Transfer-Encoding: base64\r\n\r\nPGEv\r\nPg==\r\n--b1--\r\n", response);
			Assert.Equal("进度计划 A", response.responseHeader.mailSubject); // one character split over two words
			// The display name is encoded too, but only the bare address inside the angle brackets
			// is kept.
			Assert.Equal("planner@plan.example", response.responseHeader.mailFrom);
			// The quoted-printable body contains a soft line break (a trailing equals sign) and
			// the =3D escape for an equals sign; both must be undone.
			Assert.Equal("进度 a=b c", response.responseBody.documentDataString);
			// The attachment is keyed by its decoded file name. Its base64 content is split over
			// two lines and must be joined before decoding.
			Assert.Equal("<a/>", Encoding.ASCII.GetString(response.responseAttachment["反馈单.xml"].documentData));
		}

		[Fact]
		public void Pop3ClientUndoesDotStuffing()
		{
			// The server adds a dot to each line that starts with one, and the client must remove
			// exactly one. That way the body arrives as written in the file, with CRLF line ends.
			string mailFile = Path.GetTempFileName();
			File.WriteAllText(mailFile, "Subject: dots\n\n.hidden\n..two\nlast\n");
			servers.Deliver(mailFile);
			POP3Client pop3Client = new POP3Client();
			// Connects without SSL, as Configure also does for these tests.
			pop3Client.Connect("127.0.0.1", servers.pop3Port, false);
			pop3Client.SendCommand("USER", "reporter@mailbox.example");
			pop3Client.SendCommand("PASS", "secret");
			POP3Response response = pop3Client.SendCommand("RETR", "1");
			pop3Client.Disconnect();
			Assert.Equal(".hidden\r\n..two\r\nlast\r\n", response.responseBody.documentDataString);
		}

		[Fact]
		public void ReceiveTellsTheUserWhenTheServerIsDownOrThePasswordIsWrong()
		{
			// Two failures in a row: first the wrong password against the running server, then the
			// right password against a port that FreePort has just released. The watcher must
			// catch exactly one message per receive, in that order.
			using (FormReporter form = new FormReporter())
			using (DialogWatcher watcher = new DialogWatcher())
			{
				form.Show();
				Configure("wrong", true, servers.pop3Port, servers.smtpPort);
				Click(form, "toolStripButtonReceive");
				Configure("secret", true, FreePort(), servers.smtpPort);
				Click(form, "toolStripButtonReceive");
				Assert.Equal(2, watcher.messageTexts.Count);
				Assert.Equal("邮箱密码不正确！", watcher.messageTexts[0]);
				// Only the opening words of the connection-failure message are checked.
				Assert.StartsWith("POP3服务器连接失败！", watcher.messageTexts[1]);
			}
		}

		[Fact]
		public void ReceiveReplyAndRejectMoveTheSheetBetweenTheGroups()
		{
			// The mailbox holds the feedback sheet and a mail with another subject; receiving must
			// store only the sheet.
			servers.Deliver(RepositoryFile("tests/data/FeedbackSheet.eml"));
			string unrelatedMail = Path.GetTempFileName();
			File.WriteAllText(unrelatedMail, "From: someone@plan.example\nSubject: lunch\n\nnoon\n");
			servers.Deliver(unrelatedMail);
			using (FormReporter form = new FormReporter())
			using (DialogWatcher watcher = new DialogWatcher() { password = "secret", savePassword = true })
			{
				form.Show();
				// No password is stored, so the first receive opens FormPassword. The watcher
				// answers it with saving on, and the second receive uses the saved password.
				Configure("", false, servers.pop3Port, servers.smtpPort);
				Click(form, "toolStripButtonReceive"); // asks for the password, which is then saved
				Click(form, "toolStripButtonReceive"); // the same mail again adds nothing
				Assert.Equal(1, watcher.passwordPromptCount);
				Assert.Equal("secret", SecurityTool.DecryptString((string)QueryValue("select account_password from account")));
				Assert.Equal(1L, QueryValue("select count(*) from feedbacksheet"));
				TreeView treeViewFeedbackSheet = Find<TreeView>(form, "treeViewFeedbackSheet");
				// The new sheet is listed under the NodeRequired group, keyed by its GUID.
				Assert.Equal(new[] { SheetGuid }, ChildNames(treeViewFeedbackSheet.Nodes["NodeRequired"]));

				treeViewFeedbackSheet.SelectedNode = treeViewFeedbackSheet.Nodes["NodeRequired"].Nodes[SheetGuid];
				TreeView treeViewTask = Find<TreeView>(form, "treeViewTask");
				treeViewTask.SelectedNode = treeViewTask.Nodes["NodeTodo"].Nodes["101"];
				// Focus never leaves the date picker in the test, so the leave handler is called
				// by reflection to make the chosen date reach the reply checked below.
				Find<TextBox>(form, "textBoxCompletePercentage").Text = "";
				Find<DateTimePicker>(form, "dateTimePickerActualStart").Value = new DateTime(2026, 12, 3);
				Find<DateTimePicker>(form, "dateTimePickerActualStart").CustomFormat = "yyyy-MM-dd";
				Call(form, "dateTimePickerActualStart_Leave", form, EventArgs.Empty);
				// Replying must raise no message box and must move the sheet from NodeRequired to
				// NodeFeedbacked.
				Click(form, "toolStripButtonReply");
				Assert.Empty(watcher.messageTexts);
				Assert.Empty(treeViewFeedbackSheet.Nodes["NodeRequired"].Nodes);
				Assert.Equal(new[] { SheetGuid }, ChildNames(treeViewFeedbackSheet.Nodes["NodeFeedbacked"]));

				// The reply is read back from the server's files; Single fails if the program sent
				// none or more than one.
				POP3Response reply = Mails(FeedbackSheetConstant.replyMailSubject).Single();
				Assert.Equal("planner@plan.example", reply.responseHeader.mailTo);
				XmlElement xmlSheet = POP3ResponseParser.GetXmlDocument(reply.responseAttachment[FeedbackSheetConstant.xmlName].documentData).DocumentElement;
				// The attached sheet's reply count goes from the sample's 0 to 1.
				Assert.Equal("1", xmlSheet.GetAttribute(FeedbackSheetConstant.replyCountAttributeToken));
				XmlElement xmlTask = xmlSheet.GetElementsByTagName(TaskConstant.taskNodeToken).Cast<XmlElement>().First(element => "101" == element.GetAttribute(TaskConstant.idAttributeToken));
				Assert.Equal("2026-12-03", xmlTask.GetAttribute(TaskConstant.actualStartAttributeToken));
				Assert.Empty(Mails(FeedbackSheetConstant.mailSubject)); // deleted by the receive after the reply

				treeViewFeedbackSheet.SelectedNode = treeViewFeedbackSheet.Nodes["NodeFeedbacked"].Nodes[SheetGuid];
				treeViewTask.SelectedNode = treeViewTask.Nodes["NodeDone"].Nodes["103"];
				Assert.False(Find<DateTimePicker>(form, "dateTimePickerActualStart").Enabled); // a replied sheet is read-only
			}

			// The planner sends the sheet back with a higher reply count.
			MailMessage mail = new MailMessage("planner@plan.example", "reporter@mailbox.example", FeedbackSheetConstant.rejectMailSubject, "");
			// The sample sheet's reply count is raised from 0 to 2, above the 1 stored with the
			// reply. The XML is attached under the sheet's expected file name.
			mail.Attachments.Add(new Attachment(new MemoryStream(Encoding.UTF8.GetBytes(SampleSheetXml().Replace("reply_count=\"0\"", "reply_count=\"2\""))), FeedbackSheetConstant.xmlName));
			new SmtpClient("127.0.0.1", servers.smtpPort).Send(mail);
			// A second FormReporter starts only from what the first one saved in the database.
			using (FormReporter form = new FormReporter())
			using (DialogWatcher watcher = new DialogWatcher())
			{
				form.Show();
				TreeView treeViewFeedbackSheet = Find<TreeView>(form, "treeViewFeedbackSheet");
				Assert.Equal(new[] { SheetGuid }, ChildNames(treeViewFeedbackSheet.Nodes["NodeFeedbacked"])); // still replied after a restart
				Click(form, "toolStripButtonReceive");
				Assert.Equal(new[] { SheetGuid }, ChildNames(treeViewFeedbackSheet.Nodes["NodeRequired"]));
				// The last entry in the sheet's dictionary is expected to hold the rejected
				// status.
				Assert.Equal("S_REJECTED", SharedUtility.feedbackInfo.feedbackSheetDictionary[SheetGuid].Values.Last()["approval_status"]);
			}
		}
	}
}
