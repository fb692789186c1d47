/*
 * Main form of a reporter that gets feedback sheets as POP3 mail, lists them, lets the user fill
 * in actual progress for each task, and mails the updated sheet back over SMTP. Received sheets
 * live in SharedUtility.feedbackInfo.feedbackSheetDictionary, keyed by sheet GUID; each value is a
 * SortedList of records whose last entry is the current one, and both tree views and the reply
 * read that last record. The feedback tree splits sheets into awaiting-reply and replied; choosing
 * a sheet fills the task tree, and choosing a task fills the task card below it. Task nodes carry
 * the task dictionaries from that record in their Tag, so the Leave handlers' edits reach the next
 * reply as well as the database. A date picker whose CustomFormat is a single space counts as
 * empty; "yyyy-MM-dd" means a date is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using InterProjectShared;
using PowerPMReporter.Properties;
using ADODB;

namespace PowerPMReporter
{
	public partial class FormReporter : Form
	{
		/// <summary>
		/// The order matters: feedbackInfo must exist before RebuildFeedbackSheetTreeView walks its
		/// dictionary.
		/// </summary>
		public FormReporter()
		{
			InitializeComponent();
			InitializeControl();
			SharedUtility.feedbackInfo = new FeedbackInfo();
			RebuildFeedbackSheetTreeView();
		}
		/// <summary>
		/// Both trees get custom sorters here, so every later Sort() call uses them; the Panel2
		/// minimum sizes keep the task area from being squeezed when the splitters move.
		/// </summary>
		private void InitializeControl()
		{
			this.treeViewFeedbackSheet.ExpandAll();
			this.treeViewFeedbackSheet.TreeViewNodeSorter = new TreeViewFeedbackSheetNodeSorter();
			this.treeViewTask.ExpandAll();
			this.treeViewTask.TreeViewNodeSorter = new TreeViewTaskNodeSorter();
			this.splitContainerFeedbackSheet.Panel2MinSize = 400; //使接收邮件按钮、回复计划按钮、计划信息、任务列表保持同宽
			this.splitContainerTask.Panel2MinSize = 200; //计划信息区域的最小尺寸
			// Mono's DateTimePicker never raises CloseUp. Opening the calendar always ends with a
			// shown date, so DropDown takes the same handler.
			this.dateTimePickerActualStart.DropDown += new EventHandler(this.dateTimePickerActualStart_CloseUp);
			this.dateTimePickerActualEnd.DropDown += new EventHandler(this.dateTimePickerActualEnd_CloseUp);
			this.dateTimePickerExpectEnd.DropDown += new EventHandler(this.dateTimePickerExpectEnd_CloseUp);
		}

		/// <summary>
		/// Root nodes stay and only their children are replaced, so the next selection starts from
		/// the awaiting-reply root.
		/// </summary>
		private void RebuildFeedbackSheetTreeView() //根据SharedUtility.feedbackInfo.feedbackSheetDictionary创建计划列表
		{
			// DrawNode is unhooked while children are cleared, added and sorted, then rehooked,
			// and a single Invalidate repaints the finished tree.
			this.treeViewFeedbackSheet.DrawNode -= new DrawTreeNodeEventHandler(this.treeViewFeedbackSheet_DrawNode);
			this.treeViewFeedbackSheet.Nodes["NodeRequired"].Nodes.Clear();
			this.treeViewFeedbackSheet.Nodes["NodeFeedbacked"].Nodes.Clear();
			foreach (KeyValuePair<string, SortedList<int, Dictionary<string, object>>> KVP in SharedUtility.feedbackInfo.feedbackSheetDictionary)
			{
				string sheetGuidString = KVP.Key;
				SortedList<int, Dictionary<string, object>> sheetRecordSortedList = KVP.Value;
				int count = sheetRecordSortedList.Count;
				// Only the last record decides the bucket: a sheet whose latest status is
				// S_REPLIED goes under NodeFeedbacked, and any other status, such as S_SENT or
				// S_REJECTED, goes under NodeRequired.
				string approvalStatus = Convert.ToString(sheetRecordSortedList.Values[count - 1]["approval_status"]);
				TreeNodeCollection nodes = this.treeViewFeedbackSheet.Nodes["NodeRequired"].Nodes;
				if (approvalStatus.Equals("S_REPLIED")) nodes = this.treeViewFeedbackSheet.Nodes["NodeFeedbacked"].Nodes;
				// The node's Name is the GUID and its Text is empty; the draw handler builds the
				// visible text from the record found by that name.
				nodes.Add(sheetGuidString, "");
			}
			this.treeViewFeedbackSheet.Sort(); //排序
			// Sorted is cleared after the one-off Sort, so the order holds until the next rebuild.
			this.treeViewFeedbackSheet.Sorted = false;
			this.treeViewFeedbackSheet.ExpandAll();
			// Selecting the root raises AfterSelect, which empties the task tree and disables the
			// reply button until a sheet is chosen.
			this.treeViewFeedbackSheet.SelectedNode = this.treeViewFeedbackSheet.Nodes["NodeRequired"];
			this.treeViewFeedbackSheet.DrawNode += new DrawTreeNodeEventHandler(this.treeViewFeedbackSheet_DrawNode);
			this.treeViewFeedbackSheet.Invalidate();
		}
		/// <summary>
		/// Runs on the FormProgress background worker and goes through the mailbox steps in order:
		/// account settings, connect, USER, optional password prompt, PASS, STAT, then a scan of
		/// recent messages. A failure text for the progress form is written to its m_resultText; a
		/// cancelled prompt or a failed STAT returns with no text.
		/// </summary>
		private void ReceiveAssignment(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker worker = sender as BackgroundWorker;
			worker.ReportProgress(0);
			// The account row holds both the POP3 settings and the password, which is decrypted
			// here; the connection is closed before any network work starts.
			ADODB.Connection con = SharedUtility.ConnectToDatabase();
			ADODB.Recordset rs = SharedUtility.GetRecordset("select * from account", con);
			ADODB.Fields fld = rs.Fields;
			string pop3Address = Convert.ToString(fld["pop3_address"].Value);
			int pop3Port = Convert.ToInt32(fld["pop3_port"].Value);
			bool pop3SSLFlag = fld["pop3_ssl_flag"].Value.Equals("Y");
			string accountName = Convert.ToString(fld["account_name"].Value);
			string accountPassword = SecurityTool.DecryptString(Convert.ToString(fld["account_password"].Value));
			bool savePasswordFlag = fld["save_password_flag"].Value.Equals("Y");
			rs.Close();
			con.Close();
			worker.ReportProgress(5);
			POP3Client pop3Client = new POP3Client();
			if (!pop3Client.Connect(pop3Address, pop3Port, pop3SSLFlag).responseStatus.Equals(POP3ResponseStatus.POP3_RESPONSE_STATUS_SUCCESSFUL)) //邮箱服务器连接失败
			{
				((FormProgress)e.Argument).m_resultText = string.Format("POP3服务器连接失败！\nPOP3地址：{0}\nPOP3端口：{1}\nPOP3加密（SSL）：{2}", pop3Address, pop3Port, pop3SSLFlag ? "是" : "否");
				return;
			}
			worker.ReportProgress(10);
			if (!pop3Client.SendCommand("USER", accountName).responseStatus.Equals(POP3ResponseStatus.POP3_RESPONSE_STATUS_SUCCESSFUL)) //邮箱账户的用户名不正确
			{
				((FormProgress)e.Argument).m_resultText = string.Format("邮箱帐号“{0}”不存在！", accountName);
				pop3Client.Disconnect();
				return;
			}
			worker.ReportProgress(15);
			if (!savePasswordFlag) //密码不明文存储
			{
				// Invoke runs the modal dialog on the progress form's thread and waits for it to
				// close, so accountInfo already holds the user's answer when it is read below.
				AccountInfo accountInfo = new AccountInfo(accountName, accountPassword, savePasswordFlag);
				((FormProgress)e.Argument).Invoke(new MethodInvoker(delegate(){new FormPassword(accountInfo).ShowDialog();})); //弹出输入密码对话框时需要设为模式对话框，否则会产生跨线程操作异常
				// When the user cancels the password prompt, the method closes the connection and
				// returns without a result text.
				if (!accountInfo.m_confirmChange)
				{
					pop3Client.Disconnect();
					return;
				}
				accountPassword = accountInfo.m_accountPassword;
				savePasswordFlag = accountInfo.m_savePasswordFlag;
				// Only when the user asks to keep the password is it encrypted and written back
				// with the flag set to Y; otherwise it is used for this session alone.
				if (savePasswordFlag) //更新密码
				{
					con = SharedUtility.ConnectToDatabase();
					SharedUtility.ExecuteQuery(string.Format("update account set account_password = '{0}', save_password_flag = '{1}'", ConvertTool.StringToDatabaseSafeString(SecurityTool.EncryptString(accountPassword)), savePasswordFlag ? "Y" : "N"), con);
					con.Close();
				}
			}
			if (!pop3Client.SendCommand("PASS", accountPassword).responseStatus.Equals(POP3ResponseStatus.POP3_RESPONSE_STATUS_SUCCESSFUL)) //邮箱账户的密码不正确
			{
				((FormProgress)e.Argument).m_resultText = "邮箱密码不正确！";
				pop3Client.Disconnect();
				return;
			}
			worker.ReportProgress(20);
			// STAT's reply is read as space-separated words and the second one is taken as the
			// message count, which is the highest message number.
			POP3Response pop3Response = pop3Client.SendCommand("STAT", ""); //获得信箱统计
			if (!pop3Response.responseStatus.Equals(POP3ResponseStatus.POP3_RESPONSE_STATUS_SUCCESSFUL))
			{
				pop3Client.Disconnect();
				return;
			}
			int maxMailIndex = Convert.ToInt32(pop3Response.responseString.Split(' ')[1]); //信箱中总邮件数
			// Examples: 120 messages give 71 to 120; 50 messages give 1 to 50; 0 messages leave
			// the loop empty.
			int minMailIndex = (maxMailIndex > 49) ? (maxMailIndex - 49) : 1; //仅检查最新的50封，减少对于较旧邮件或误导性邮件的检查次数
			for (int i = minMailIndex; i <= maxMailIndex; i++)
			{
				// Progress runs from 20 to 100 across the scanned range; with 71 to 120, i = 71
				// reports 20 + 80*1/50 = 21 after integer division, and i = 120 reports 100.
				worker.ReportProgress(20 + 80 * (i - minMailIndex + 1) / (maxMailIndex - minMailIndex + 1));
				try
				{
					// TOP with 0 lines fetches only the headers, so the full message is downloaded
					// only when the subject matches.
					pop3Response = pop3Client.SendCommand("TOP", string.Format("{0} 0", i)); //获得邮箱指定序号的邮件头
					if (!pop3Response.responseStatus.Equals(POP3ResponseStatus.POP3_RESPONSE_STATUS_SUCCESSFUL)) continue;
					string messageSubject = pop3Response.responseHeader.mailSubject; //获得邮件主题
					if (!messageSubject.Equals(FeedbackSheetConstant.mailSubject) && !messageSubject.Equals(FeedbackSheetConstant.rejectMailSubject)) continue; //主题不符合
					pop3Response = pop3Client.SendCommand("RETR", Convert.ToString(i)); //接收邮件
					if (!pop3Response.responseStatus.Equals(POP3ResponseStatus.POP3_RESPONSE_STATUS_SUCCESSFUL)) continue;
					//获得反馈单
					XmlDocument xmlSheetDocument = POP3ResponseParser.GetXmlDocument(pop3Response.responseAttachment[FeedbackSheetConstant.xmlName].documentData);
					// Any missing attachment, tag or attribute throws here, and the empty catch
					// skips that message without stopping the scan.
					XmlElement xmlSheet = xmlSheetDocument.GetElementsByTagName(FeedbackSheetConstant.rootNodeToken)[0] as XmlElement;
					string sheetGuidString = xmlSheet.GetAttribute(FeedbackSheetConstant.guidAttributeToken);
					string dateTimeStampString = xmlSheet.GetAttribute(FeedbackSheetConstant.dateTimeStampAttributeToken);
					// The subject decides the status: the normal feedback subject gives S_SENT and
					// the reject subject gives S_REJECTED.
					int replyCount = Convert.ToInt32(xmlSheet.GetAttribute(FeedbackSheetConstant.replyCountAttributeToken));
					//记录反馈单信息
					string approvalStatus = messageSubject.Equals(FeedbackSheetConstant.mailSubject) ? "S_SENT" : "S_REJECTED"; //已发出反馈单或已驳回反馈单
					string senderEmail = pop3Response.responseHeader.mailFrom;
					string receiverEmail = pop3Response.responseHeader.mailTo;
					string contentHTML = pop3Response.responseBody.documentDataString;
					string sheetXMLString = xmlSheetDocument.OuterXml;
					string sheetName = xmlSheet.GetAttribute(FeedbackSheetConstant.nameAttributeToken);
					string dataDateString = xmlSheet.GetAttribute(FeedbackSheetConstant.dataDateAttributeToken);
					string beginDateString = xmlSheet.GetAttribute(FeedbackSheetConstant.beginDateAttributeToken);
					// Each matching message is saved as a record of its sheet under its reply
					// count, so the same sheet can come back as several records.
					SharedUtility.feedbackInfo.SaveFeedbackSheet(sheetGuidString, replyCount, approvalStatus, dateTimeStampString, senderEmail, receiverEmail, messageSubject, contentHTML, sheetXMLString, sheetName, dataDateString, beginDateString);
					//删除已回复的计划
					if (!SharedUtility.feedbackInfo.CheckFeedbackSheetReplied(sheetGuidString, replyCount)) continue;
					// The message is deleted from the server only when the sheet's record for this
					// reply count already counts as replied.
					pop3Client.SendCommand("DELE", Convert.ToString(i));
				}
				catch { }
			}
			// Reaching here means the scan finished; progress ends at 100 even if every message
			// was skipped.
			pop3Client.Disconnect();
			worker.ReportProgress(100);
		}
		private void toolStripButtonReceive_Click(object sender, EventArgs e) //接收反馈单
		{
			FormProgress formProgress = new FormProgress("接收反馈单", "正在接收反馈单邮件，请稍候……");
			// Once the work returns, the list is rebuilt from the dictionary so newly saved sheets
			// show up.
			formProgress.CallBackgroundWork(new DoWorkEventHandler(this.ReceiveAssignment), formProgress);
			RebuildFeedbackSheetTreeView();
		}
		/// <summary>
		/// Shared owner-draw routine for both trees: background, bottom separator, expand icon,
		/// status icon for child nodes, and multi-line text. nodeText is split on newlines, and
		/// each line gets an equal share of the row height.
		/// </summary>
		private void DrawTreeViewNode(object sender, DrawTreeNodeEventArgs e, string nodeText, Bitmap nodeIcon)
		{
			//获得计划列表控件信息
			TreeNode node = e.Node;
			Rectangle rectNode = node.Bounds;
			Rectangle rect = e.Bounds;
			//绘制背景
			Brush bkBrush = Brushes.RoyalBlue;
			// The brush is allocated on each paint when the node is not selected and released after
			// use; the selected brush is shared by the system.
			if (!node.IsSelected) bkBrush = new SolidBrush(node.BackColor.IsEmpty ? ((TreeView)sender).BackColor : node.BackColor); //节点被选中：RoyalBlue，节点未被选中：节点背景色或TreeView的背景色
			// Selected rows get a RoyalBlue background; other rows use the node's BackColor, or
			// the tree's when the node has none.
			e.Graphics.FillRectangle(bkBrush, rect);
			if (!node.IsSelected) bkBrush.Dispose();
			//绘制下划线
			Point pointLineStart = new Point(0, rect.Bottom - 1);
			Point pointLineEnd = new Point(rect.Right, rect.Bottom - 1);
			e.Graphics.DrawLine(Pens.DarkGray, pointLineStart, pointLineEnd);
			//绘制节点的节点折叠展开图片
			if (node.Nodes.Count > 0)
			{
				Bitmap bitmapPlus = Resources.Bitmap_Plus;
				if (node.IsExpanded) bitmapPlus = Resources.Bitmap_Minus;
				// The plus or minus image sits just left of the node bounds, centred vertically,
				// and only appears on nodes that have children.
				Point pointPlus = new Point(rectNode.X - bitmapPlus.Width, rectNode.Y + (rectNode.Height - bitmapPlus.Height) / 2);
				e.Graphics.DrawImage(bitmapPlus, pointPlus.X, pointPlus.Y, bitmapPlus.Width, bitmapPlus.Height);
			}
			//绘制节点的代表图片
			if (0 != node.Level)
			{
				// Level-0 nodes get no status icon; for child nodes, magenta in the icon is keyed
				// out as transparent.
				Point pointIcon = new Point(rectNode.X + 5, rectNode.Y + (rectNode.Height - nodeIcon.Height) / 2);
				ImageAttributes attrIcon = new ImageAttributes();
				attrIcon.SetColorKey(Color.Magenta, Color.Magenta);
				e.Graphics.DrawImage(nodeIcon, new Rectangle(pointIcon.X, pointIcon.Y, nodeIcon.Width, nodeIcon.Height), 0, 0, nodeIcon.Width, nodeIcon.Height, GraphicsUnit.Pixel, attrIcon);
				attrIcon.Dispose();
			}
			//设定文字输出格式
			StringFormat stringFormat = new StringFormat();
			stringFormat.Alignment = StringAlignment.Near;
			stringFormat.LineAlignment = StringAlignment.Center;
			stringFormat.FormatFlags = StringFormatFlags.NoWrap;
			//绘制节点文本 
			string[] textLines = nodeText.Split('\n');
			int count = textLines.Length;
			// Example with ItemHeight 42 and two lines: the rectangle shrinks to 32 after the
			// 5-pixel insets and each line gets 16; text starts 5 pixels in on roots, or icon
			// width plus 10 on children.
			Rectangle rectText = rectNode;
			rectText.Y += 5;
			rectText.Height -= 10;
			rectText.X += 0 == node.Level ? 5 : nodeIcon.Width + 10;
			rectText.Height = rectText.Height / count;
			for (int i = 0; i < count; i++)
			{
				rectText.Width = 1000; //足够大，用以显示完整文本
				// Continuation lines are indented by two spaces, and trailing spaces are cut,
				// including the padding in the root texts.
				string lineText = string.Format("{0}{1}", 0 == i ? "" : "  ", textLines[i].TrimEnd());
				// The child count is appended only to the first line of a node that has children,
				// so a root shows its sheet or task count.
				if (0 != node.Nodes.Count && 0 == i) lineText += string.Format("（{0}）", node.Nodes.Count);
				// The first line is black, or white when selected; later lines are gray, or light
				// gray when selected.
				e.Graphics.DrawString(lineText, ((TreeView)sender).Font, 0 == i ? (node.IsSelected ? Brushes.White : Brushes.Black) : (node.IsSelected ? Brushes.LightGray : Brushes.Gray), rectText, stringFormat);
				rectText.Y += rectText.Height;
			}
			stringFormat.Dispose();
		}
		private void treeViewFeedbackSheet_DrawNode(object sender, DrawTreeNodeEventArgs e)
		{
			// Only child nodes are looked up in the dictionary by their GUID name; roots keep
			// their own text and the default S_SENT icon.
			if (0 == e.Node.Bounds.Width) return; //单元格不可见
			//获得绘制节点需要的信息
			string nodeText = e.Node.Text;
			string approvalStatus = "S_SENT";
			SortedList<int, Dictionary<string, object>> sheetRecordSortedList;
			Dictionary<string, object> sheetRecordDictionary;
			if (0 != e.Node.Level)
			{
				sheetRecordSortedList = SharedUtility.feedbackInfo.feedbackSheetDictionary[e.Node.Name]; //根节点下的节点Name为反馈单GUID，是计划字典的键
				sheetRecordDictionary = sheetRecordSortedList.Values[sheetRecordSortedList.Count - 1]; //获得计划最后一条反馈记录，若有多条反馈记录视为被多次退片，等待反馈人员修改后重新发送
				approvalStatus = Convert.ToString(sheetRecordDictionary["approval_status"]);
				// feedbackSheetStatusDictionary turns the status code into the bracketed label;
				// the second line shows the feedback period from begin date to data date.
				nodeText = string.Format("【{0}】{1}\n反馈周期：{2} ~ {3}", SharedUtility.feedbackInfo.feedbackSheetStatusDictionary[sheetRecordDictionary["approval_status"]], sheetRecordDictionary["sheet_name"], sheetRecordDictionary["begin_date_string"], sheetRecordDictionary["data_date_string"]);
			}
			//绘制自定义节点
			this.DrawTreeViewNode(sender, e, nodeText, approvalStatus.Equals("S_SENT") ? Resources.Bitmap_FeedbackSheet : (approvalStatus.Equals("S_REJECTED") ? Resources.Bitmap_RejectFeedbackSheet : (approvalStatus.Equals("S_REPLIED") ? Resources.Bitmap_ReplyFeedbackSheet : Resources.Bitmap_FeedbackSheet)));
		}
		/// <summary>
		/// Fills the task tree from the last record of the chosen sheet, or empties it when a root
		/// is chosen.
		/// </summary>
		private void treeViewFeedbackSheet_AfterSelect(object sender, TreeViewEventArgs e) //反馈单被选中后的动作
		{
			this.toolStripButtonReply.Enabled = true;
			// Replying is enabled only for a sheet node under NodeRequired.
			if (e.Node.Level.Equals(0) || e.Node.Parent.Name.Equals("NodeFeedbacked")) this.toolStripButtonReply.Enabled = false; //计划已回复则不能再次回复
			this.treeViewTask.DrawNode -= new DrawTreeNodeEventHandler(this.treeViewTask_DrawNode);
			TreeNodeCollection nodeTodo = this.treeViewTask.Nodes["NodeTodo"].Nodes;
			nodeTodo.Clear();
			TreeNodeCollection nodeDone = this.treeViewTask.Nodes["NodeDone"].Nodes;
			nodeDone.Clear();
			TreeNode node = e.Node;
			if (0 == node.Level)
			{
				this.treeViewTask.SelectedNode = this.treeViewTask.Nodes["NodeTodo"];
				// The direct call clears and disables the task card whether or not setting
				// SelectedNode raised its own event.
				this.treeViewTask_AfterSelect(this.treeViewTask, new TreeViewEventArgs(this.treeViewTask.SelectedNode));
				this.treeViewTask.DrawNode += new DrawTreeNodeEventHandler(this.treeViewTask_DrawNode);
				this.treeViewTask.EndUpdate();
			}
			else
			{
				SortedList<int, Dictionary<string, object>> sheetRecordSortedList = SharedUtility.feedbackInfo.feedbackSheetDictionary[node.Name]; //根节点下的节点Name为反馈单GUID，是计划字典的键
				Dictionary<string, object> sheetRecordDictionary = sheetRecordSortedList.Values[sheetRecordSortedList.Count - 1]; //获得计划最后一条反馈记录，若有多条反馈记录视为被多次退片，等待反馈人员修改后重新发送
				SortedList<int, Dictionary<string, object>> feedbackTaskSortedList = sheetRecordDictionary["feedback_task_list"] as SortedList<int, Dictionary<string, object>>;
				this.treeViewTask.Tag = feedbackTaskSortedList; //反馈信息绑定到反馈作业树控件中，在treeViewTask_AfterSelect的e.Node.Tag中有相应的任务信息
				// A task goes under NodeTodo while act_end_string is empty and under NodeDone once
				// it is set; a task missing that key throws and the catch leaves it out.
				for (int i = 0; i < feedbackTaskSortedList.Count; i++)
				{
					try
					{
						int taskId = feedbackTaskSortedList.Keys[i];
						Dictionary<string, object> taskDictionary = feedbackTaskSortedList.Values[i];
						string actualEndString = Convert.ToString(taskDictionary["act_end_string"]);
						// The Tag is the same dictionary object held inside
						// feedbackSheetDictionary, so changes made through it by
						// SaveSelectedTaskNodeData show up there too.
						if (actualEndString.Equals("")) nodeTodo.Add(taskId.ToString(), "").Tag = taskDictionary; //Tag属性作为备用，实际上任务对应的完整的数据并不存储在TreeView中，而是在SharedUtility.feedbackInfo.feedbackSheetDictionary中
						else nodeDone.Add(taskId.ToString(), "").Tag = taskDictionary;
					}
					catch { }
				}
				this.treeViewTask.Sort(); //排序
				this.treeViewTask.Sorted = false;
				this.treeViewTask.ExpandAll();
				// Selecting NodeTodo, which has no Tag, leaves the task card empty until a task is
				// picked.
				this.treeViewTask.SelectedNode = this.treeViewTask.Nodes["NodeTodo"];
				this.treeViewTask.DrawNode += new DrawTreeNodeEventHandler(this.treeViewTask_DrawNode);
				this.treeViewTask.Invalidate();
			}
		}
		/// <summary>
		/// Resets the task card first, so root nodes and tasks on replied sheets leave it blank or
		/// read-only.
		/// </summary>
		private void treeViewTask_AfterSelect(object sender, TreeViewEventArgs e)
		{
			//任务卡清空
			this.textBoxTaskCode.Text = "";
			this.textBoxTaskName.Text = "";
			this.textBoxTaskType.Text = "";
			this.textBoxTaskCalendar.Text = "";
			this.textBoxTargetStart.Text = "";
			this.textBoxTargetEnd.Text = "";
			SharedUtility.SetDateTimePickerText(this.dateTimePickerActualStart, "");
			this.dateTimePickerActualStart.Enabled = false;
			SharedUtility.SetDateTimePickerText(this.dateTimePickerActualEnd, "");
			this.dateTimePickerActualEnd.Enabled = false;
			this.textBoxCompletePercentage.Text = "";
			this.textBoxCompletePercentage.Enabled = false;
			SharedUtility.SetDateTimePickerText(this.dateTimePickerExpectEnd, "");
			this.dateTimePickerExpectEnd.Enabled = false;

			TreeNode node = e.Node;
			// Root nodes carry no Tag, so the card stays empty and every editor stays disabled.
			if (null == node.Tag) return;

			Dictionary<string, object> feedbackTaskDictionary = node.Tag as Dictionary<string, object>;
			this.textBoxTaskCode.Text = Convert.ToString(feedbackTaskDictionary["task_code"]);
			this.textBoxTaskName.Text = Convert.ToString(feedbackTaskDictionary["task_name"]);
			this.textBoxTaskType.Text = Convert.ToString(feedbackTaskDictionary["task_type"]);
			this.textBoxTaskCalendar.Text = Convert.ToString(feedbackTaskDictionary["clndr_name"]);
			this.textBoxTargetStart.Text = Convert.ToString(feedbackTaskDictionary["target_start_string"]);
			this.textBoxTargetEnd.Text = Convert.ToString(feedbackTaskDictionary["target_end_string"]);
			// Each picker gets the target date first and the actual or expected date second, in
			// that order.
			SharedUtility.SetDateTimePickerText(this.dateTimePickerActualStart, Convert.ToString(feedbackTaskDictionary["target_start_string"]));
			SharedUtility.SetDateTimePickerText(this.dateTimePickerActualStart, Convert.ToString(feedbackTaskDictionary["act_start_string"]));
			SharedUtility.SetDateTimePickerText(this.dateTimePickerActualEnd, Convert.ToString(feedbackTaskDictionary["target_end_string"]));
			SharedUtility.SetDateTimePickerText(this.dateTimePickerActualEnd, Convert.ToString(feedbackTaskDictionary["act_end_string"]));
			this.textBoxCompletePercentage.Text = Convert.ToString(feedbackTaskDictionary["complete_pct_string"]);
			SharedUtility.SetDateTimePickerText(this.dateTimePickerExpectEnd, Convert.ToString(feedbackTaskDictionary["target_end_string"]));
			SharedUtility.SetDateTimePickerText(this.dateTimePickerExpectEnd, Convert.ToString(feedbackTaskDictionary["expect_end_string"]));

			// Editing is allowed only for tasks of a sheet still under NodeRequired.
			if (treeViewFeedbackSheet.SelectedNode.Level.Equals(0) || treeViewFeedbackSheet.SelectedNode.Parent.Name.Equals("NodeFeedbacked")) return; //反馈团队回复的计划不再编辑
			this.dateTimePickerActualStart.Enabled = true;
			this.dateTimePickerActualEnd.Enabled = true;
			this.textBoxCompletePercentage.Enabled = true;
			this.dateTimePickerExpectEnd.Enabled = true;
		}
		/// <summary>
		/// Draws a task row from its Tag dictionary; root rows keep their own text and the
		/// not-started icon.
		/// </summary>
		private void treeViewTask_DrawNode(object sender, DrawTreeNodeEventArgs e)
		{
			if (0 == e.Node.Bounds.Width) return; //单元格不可见
			//获得绘制节点需要的信息
			string nodeText = e.Node.Text;
			Bitmap nodeIcon = Resources.Bitmap_TaskNotStart;
			if (0 != e.Node.Level && null != e.Node.Tag)
			{
				Dictionary<string, object> taskDictionary = e.Node.Tag as Dictionary<string, object>; //根节点下的节点的Tag为任务信息
				if (!taskDictionary["act_start_string"].Equals("")) nodeIcon = Resources.Bitmap_TaskActive;
				// The complete icon takes priority over the active one, since it is checked last.
				if (!taskDictionary["act_end_string"].Equals("")) nodeIcon = Resources.Bitmap_TaskComplete;
				string taskCode = Convert.ToString(taskDictionary["task_code"]);
				string taskName = Convert.ToString(taskDictionary["task_name"]);
				// Each date shows the actual value when it is set and falls back to the target
				// value otherwise.
				string firstDateString = taskDictionary["act_start_string"].Equals("") ? Convert.ToString(taskDictionary["target_start_string"]) : Convert.ToString(taskDictionary["act_start_string"]);
				string secondDateString = taskDictionary["act_end_string"].Equals("") ? Convert.ToString(taskDictionary["target_end_string"]) : Convert.ToString(taskDictionary["act_end_string"]);
				string completePercentageString = Convert.ToString(taskDictionary["complete_pct_string"]);
				nodeText = string.Format("【{0}】{1}\n开始：{2}                    完成：{3}                    完成百分比：{4}", taskCode, taskName, firstDateString, secondDateString, completePercentageString);
			}
			//绘制自定义节点
			this.DrawTreeViewNode(sender, e, nodeText, nodeIcon);
		}

		/// <summary>
		/// Backspace or Delete empties the picker through SetDateTimePickerText; the picker's Leave
		/// handler then applies the empty-date rules.
		/// </summary>
		private void DateTimePickerKeyDown(object sender, KeyEventArgs e)
		{
			if (Keys.Back == e.KeyCode || Keys.Delete == e.KeyCode) //backspace与delete
			{
				SharedUtility.SetDateTimePickerText((DateTimePicker)sender, "");
			}
		}
		/// <summary>
		/// Switching to the date format marks the picker as set once a date is chosen from the
		/// calendar.
		/// </summary>
		private void DateTimePickerCloseUp(object sender, EventArgs e)
		{
			((DateTimePicker)sender).CustomFormat = "yyyy-MM-dd";
			// Mono does not repaint a picker when only its CustomFormat changes.
			((DateTimePicker)sender).Invalidate();
		}
		/// <summary>
		/// The per-picker handlers below only forward to the shared KeyDown and CloseUp logic.
		/// </summary>
		private void dateTimePickerActualStart_KeyDown(object sender, KeyEventArgs e)
		{
			DateTimePickerKeyDown(sender, e);
		}
		private void dateTimePickerActualStart_CloseUp(object sender, EventArgs e)
		{
			DateTimePickerCloseUp(sender, e);
		}
		private void dateTimePickerActualEnd_KeyDown(object sender, KeyEventArgs e)
		{
			DateTimePickerKeyDown(sender, e);
		}
		private void dateTimePickerActualEnd_CloseUp(object sender, EventArgs e)
		{
			DateTimePickerCloseUp(sender, e);
		}
		private void dateTimePickerExpectEnd_KeyDown(object sender, KeyEventArgs e)
		{
			DateTimePickerKeyDown(sender, e);
		}
		private void dateTimePickerExpectEnd_CloseUp(object sender, EventArgs e)
		{
			DateTimePickerCloseUp(sender, e);
		}

		/// <summary>
		/// Copies the four editable values from the card into the selected task's Tag dictionary
		/// and writes them to its feedbacktask row by feedback_task_id. The editors are enabled
		/// only when a task with a Tag is selected, so SelectedNode.Tag is expected to be that
		/// dictionary.
		/// </summary>
		private void SaveSelectedTaskNodeData() //存储实际开始、实际完成、完成百分比、预计完成
		{
			Dictionary<string, object> taskDictionary = this.treeViewTask.SelectedNode.Tag as Dictionary<string, object>;
			taskDictionary["act_start_string"] = SharedUtility.GetDateTimePickerText(this.dateTimePickerActualStart);
			taskDictionary["act_end_string"] = SharedUtility.GetDateTimePickerText(this.dateTimePickerActualEnd);
			taskDictionary["complete_pct_string"] = this.textBoxCompletePercentage.Text;
			taskDictionary["expect_end_string"] = SharedUtility.GetDateTimePickerText(this.dateTimePickerExpectEnd);
			ADODB.Connection con = SharedUtility.ConnectToDatabase();
			SharedUtility.ExecuteQuery(string.Format("update feedbacktask set act_start_string = '{0}', act_end_string = '{1}', complete_pct_string = '{2}', expect_end_string = '{3}' where feedback_task_id = {4}", ConvertTool.StringToDatabaseSafeString(Convert.ToString(taskDictionary["act_start_string"])), ConvertTool.StringToDatabaseSafeString(Convert.ToString(taskDictionary["act_end_string"])), ConvertTool.StringToDatabaseSafeString(Convert.ToString(taskDictionary["complete_pct_string"])), ConvertTool.StringToDatabaseSafeString(Convert.ToString(taskDictionary["expect_end_string"])), taskDictionary["feedback_task_id"]), con);
			con.Close();
			// Invalidate redraws the task rows so icons and dates follow the new values.
			this.treeViewTask.Invalidate();
			// The Leave rules switch the pickers' CustomFormat, which Mono does not repaint.
			this.dateTimePickerActualStart.Invalidate();
			this.dateTimePickerActualEnd.Invalidate();
			this.dateTimePickerExpectEnd.Invalidate();
		}
		/// <summary>
		/// Rules on leaving actual start: an empty start also empties actual end and expected end
		/// and sets 0%; a set start pushes actual end and expected end up to at least its date.
		/// </summary>
		private void dateTimePickerActualStart_Leave(object sender, EventArgs e)
		{
			if (this.dateTimePickerActualStart.CustomFormat.Equals(" ")) //实际开始为空
			{
				this.dateTimePickerActualEnd.CustomFormat = " ";
				this.textBoxCompletePercentage.Text = "0%";
				this.dateTimePickerExpectEnd.CustomFormat = " ";
			}
			else
			{
				// Example: start 2024-05-10 with end 2024-05-01 moves the end to 2024-05-10.
				if (this.dateTimePickerActualStart.Value > this.dateTimePickerActualEnd.Value) this.dateTimePickerActualEnd.Value = this.dateTimePickerActualStart.Value; //保证实际开始日期不大于实际完成日期
				if (this.dateTimePickerActualStart.Value > this.dateTimePickerExpectEnd.Value) this.dateTimePickerExpectEnd.Value = this.dateTimePickerActualStart.Value; //保证实际开始日期不大于预计完成日期
				// For the two milestone types, start and finish are the same day: actual end
				// copies the start and is shown, percent becomes 100%, and expected end is kept
				// empty.
				if (this.textBoxTaskType.Text.Equals("开始里程碑") || this.textBoxTaskType.Text.Equals("完成里程碑")) //若是里程碑，把实际完成和预计完成设为实际开始
				{
					this.dateTimePickerActualEnd.Value = this.dateTimePickerActualStart.Value;
					this.dateTimePickerActualEnd.CustomFormat = "yyyy-MM-dd";
					this.textBoxCompletePercentage.Text = "100%";
					this.dateTimePickerExpectEnd.Value = this.dateTimePickerActualStart.Value;
					this.dateTimePickerExpectEnd.CustomFormat = " ";
				}
			}
			// Saved on every leave, even when nothing changed.
			SaveSelectedTaskNodeData();
		}
		/// <summary>
		/// Moving focus to the tool strip lets a focused picker or text box raise Leave, so its
		/// value is saved before the button's click runs.
		/// </summary>
		private void toolStripInFormReporter_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			this.toolStripInFormReporter.Focus();
		}

		/// <summary>
		/// Sends a reply for the selected awaiting-reply sheet, re-reads the mailbox if the send
		/// succeeded, then rebuilds the sheet list.
		/// </summary>
		private void toolStripButtonReply_Click(object sender, EventArgs e)
		{
			TreeNode node = this.treeViewFeedbackSheet.SelectedNode;
			if (node.Level.Equals(0) || node.Parent.Name.Equals("NodeFeedbacked")) return;
			FormProgress formProgress = new FormProgress("回复反馈单", "正在回复反馈单，请稍后……");
			SortedList<int, Dictionary<string, object>> sheetRecordSortedList = SharedUtility.feedbackInfo.feedbackSheetDictionary[node.Name]; //根节点下的节点Name为反馈单GUID，是计划字典的键
			Dictionary<string, object> sheetRecordDictionary = sheetRecordSortedList.Values[sheetRecordSortedList.Count - 1]; //获得计划最后一条反馈记录，若有多条反馈记录视为被多次退片，等待反馈人员修改后重新发送
			// The worker gets the record, a status slot and the progress form in one array; slot 1
			// starts as REPLY_STATUS_UNKNOWN and stays that way if the password prompt is
			// cancelled.
			object[] paramArray = new object[3] { sheetRecordDictionary, "REPLY_STATUS_UNKNOWN", formProgress };
			formProgress.CallBackgroundWork(new DoWorkEventHandler(this.ReplyAssignment), paramArray, null);
			// paramArray[1] is read right after CallBackgroundWork, so the status the worker wrote
			// decides whether the mailbox is re-read.
			if (paramArray[1].Equals("REPLY_STATUS_SUCCESSFUL"))
			{
				formProgress = new FormProgress("回复反馈单", "正在更新反馈单列表，请稍后……");
				formProgress.CallBackgroundWork(new DoWorkEventHandler(this.ReceiveAssignment), formProgress, null);
			}
			RebuildFeedbackSheetTreeView();
		}
		/// <summary>
		/// Builds and mails the reply, then saves it as an S_REPLIED record; any exception sets the
		/// failure text and REPLY_STATUS_FAILURE.
		/// </summary>
		private void ReplyAssignment(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker worker = sender as BackgroundWorker;
			worker.ReportProgress(10);
			try
			{
				ADODB.Connection con = SharedUtility.ConnectToDatabase();
				ADODB.Recordset rs = SharedUtility.GetRecordset("select * from account", con);
				ADODB.Fields fld = rs.Fields; //发送邮件
				string smtpAddress = Convert.ToString(fld["smtp_address"].Value);
				int smtpPort = Convert.ToInt32(fld["smtp_port"].Value);
				string accountName = Convert.ToString(fld["account_name"].Value);
				string senderAddress = accountName;
				string accountPassword = SecurityTool.DecryptString(Convert.ToString(fld["account_password"].Value));
				bool smtpSSLFlag = fld["smtp_ssl_flag"].Value.Equals("Y");
				bool savePasswordFlag = fld["save_password_flag"].Value.Equals("Y");
				rs.Close();
				con.Close();
				if (!savePasswordFlag) //密码不明文存储
				{
					AccountInfo accountInfo = new AccountInfo(accountName, accountPassword, savePasswordFlag);
					((FormProgress)((object[])e.Argument)[2]).Invoke(new MethodInvoker(delegate(){new FormPassword(accountInfo).ShowDialog();})); //弹出输入密码对话框时需要设为模式对话框，否则会产生跨线程操作异常
					// A cancelled prompt returns without a result text and leaves the status
					// unknown.
					if (!accountInfo.m_confirmChange) return;
					accountPassword = accountInfo.m_accountPassword;
					savePasswordFlag = accountInfo.m_savePasswordFlag;
					if (savePasswordFlag) //更新密码
					{
						con = SharedUtility.ConnectToDatabase();
						SharedUtility.ExecuteQuery(string.Format("update account set account_password = '{0}', save_password_flag = '{1}'", ConvertTool.StringToDatabaseSafeString(SecurityTool.EncryptString(accountPassword)), savePasswordFlag ? "Y" : "N"), con);
						con.Close();
					}
				}
				Dictionary<string, object> sheetRecordDictionary = (e.Argument as object[])[0] as Dictionary<string, object>;
				string receiverAddress = Convert.ToString(sheetRecordDictionary["sender_email"]);
				// The reply carries the stored count plus one; a sheet stored with 0 goes out with
				// 1.
				int replyCount = Convert.ToInt32(sheetRecordDictionary["reply_count"]) + 1;
				string sheetGuidString = Convert.ToString(sheetRecordDictionary["guid_string"]);
				// The same timestamp goes into the mail body, the XML attribute and the saved
				// record.
				string dateTimeStampString = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
				string subject = FeedbackSheetConstant.replyMailSubject;
				string message = string.Format("【反馈单属性标识】\n{0}: {1}#\n{2}: {3}#", FeedbackSheetConstant.guidAttributeToken, sheetGuidString, FeedbackSheetConstant.dateTimeStampAttributeToken, dateTimeStampString);
				string sheetName = Convert.ToString(sheetRecordDictionary["sheet_name"]);
				string dataDateString = Convert.ToString(sheetRecordDictionary["data_date_string"]);
				string beginDateString = Convert.ToString(sheetRecordDictionary["begin_date_string"]);
				// The stored document is deep-cloned, so changing attributes for the reply leaves
				// the record's own XML as it was.
				XmlDocument xmlSheetDocument = ((XmlDocument)sheetRecordDictionary["sheet_xml_string"]).CloneNode(true) as XmlDocument;
				XmlElement xmlSheet = xmlSheetDocument.GetElementsByTagName(FeedbackSheetConstant.rootNodeToken)[0] as XmlElement;
				xmlSheet.SetAttribute(FeedbackSheetConstant.dateTimeStampAttributeToken, dateTimeStampString);
				xmlSheet.SetAttribute(FeedbackSheetConstant.replyCountAttributeToken, Convert.ToString(replyCount));
				XmlNodeList xmlTaskList = xmlSheetDocument.GetElementsByTagName(TaskConstant.taskNodeToken);
				foreach (XmlElement xmlTask in xmlTaskList)
				{
					int taskID = Convert.ToInt32(xmlTask.GetAttribute(TaskConstant.idAttributeToken));
					SortedList<int, Dictionary<string, object>> feedbackTaskSortedList = sheetRecordDictionary["feedback_task_list"] as SortedList<int, Dictionary<string, object>>;
					// Task elements whose id is not in the feedback list keep their original
					// attributes.
					if (!feedbackTaskSortedList.ContainsKey(taskID)) continue;
					Dictionary<string, object> feedbackTaskDictionary = feedbackTaskSortedList[taskID];
					xmlTask.SetAttribute(TaskConstant.actualStartAttributeToken, Convert.ToString(feedbackTaskDictionary["act_start_string"]));
					xmlTask.SetAttribute(TaskConstant.actualEndAttributeToken, Convert.ToString(feedbackTaskDictionary["act_end_string"]));
					xmlTask.SetAttribute(TaskConstant.completePercentageAttributeToken, Convert.ToString(feedbackTaskDictionary["complete_pct_string"]));
					xmlTask.SetAttribute(TaskConstant.expectedEndAttributeToken, Convert.ToString(feedbackTaskDictionary["expect_end_string"]));
				}
				// Sender is the account name; the receiver is the address the sheet came from.
				MailMessage mail = new MailMessage(senderAddress, receiverAddress, subject, message);
				MemoryStream memoryStream = new MemoryStream();
				xmlSheetDocument.Save(memoryStream);
				memoryStream.Seek(0, SeekOrigin.Begin); //保障文件流指针的正确位置，否则无法读到正文
				Attachment attachment = new Attachment(memoryStream, FeedbackSheetConstant.xmlName);
				mail.Attachments.Add(attachment);
				SmtpClient smtpClient = new SmtpClient(smtpAddress, smtpPort);
				smtpClient.Credentials = new NetworkCredential(accountName, accountPassword);
				smtpClient.EnableSsl = smtpSSLFlag;
				smtpClient.Send(mail);
				smtpClient.Dispose();
				mail.Dispose(); //同时释放附件及其文件流
				(e.Argument as object[])[1] = "REPLY_STATUS_SUCCESSFUL";
				// The reply is stored under the new reply count, which makes it the sheet's last
				// record and moves it to the replied branch on rebuild.
				SharedUtility.feedbackInfo.SaveFeedbackSheet(sheetGuidString, replyCount, "S_REPLIED", dateTimeStampString, senderAddress, receiverAddress, subject, message, xmlSheetDocument.OuterXml, sheetName, dataDateString, beginDateString);
			}
			catch
			{
				((FormProgress)((object[])e.Argument)[2]).m_resultText = "回复反馈单失败！";
				(e.Argument as object[])[1] = "REPLY_STATUS_FAILURE";
				return;
			}
			// The remaining progress is shown in nine steps: i = 0 reports 10 + 90*1/9 = 20, and i
			// = 8 reports 100.
			for (int i = 0; i < 9; i++)
			{
				worker.ReportProgress(10 + 90 * (i + 1) / 9);
				Thread.Sleep(5);
			}
		}
		/// <summary>
		/// Rules on leaving actual end: an empty end only resets things for milestones; a set end
		/// marks start as shown, keeps start no later than end, and sets 100%.
		/// </summary>
		private void dateTimePickerActualEnd_Leave(object sender, EventArgs e)
		{
			if (this.dateTimePickerActualEnd.CustomFormat.Equals(" ")) //实际完成为空
			{
				if (this.textBoxTaskType.Text.Equals("开始里程碑") || this.textBoxTaskType.Text.Equals("完成里程碑")) //里程碑
				{
					this.dateTimePickerActualStart.CustomFormat = " ";
					this.textBoxCompletePercentage.Text = "0%";
					this.dateTimePickerExpectEnd.CustomFormat = " ";
				}
			}
			else
			{
				this.dateTimePickerActualStart.CustomFormat = "yyyy-MM-dd";
				if (this.dateTimePickerActualEnd.Value < this.dateTimePickerActualStart.Value) this.dateTimePickerActualStart.Value = this.dateTimePickerActualEnd.Value; //保证实际完成日期不小于实际开始日期
				this.textBoxCompletePercentage.Text = "100%";
				if (this.textBoxTaskType.Text.Equals("开始里程碑") || this.textBoxTaskType.Text.Equals("完成里程碑")) //若是里程碑，把实际开始和预计完成设定为实际开始，与实际完成一致
				{
					// For milestones, start copies the end; expected end gets the same date but
					// stays empty.
					this.dateTimePickerActualStart.Value = this.dateTimePickerActualEnd.Value;
					this.dateTimePickerExpectEnd.Value = this.dateTimePickerActualStart.Value;
					this.dateTimePickerExpectEnd.CustomFormat = " ";
				}
			}
			SaveSelectedTaskNodeData();
		}
		/// <summary>
		/// Normalises the percent text and clamps it to an integer from 0 to 100, rounding half up.
		/// Examples: " 45.6 " becomes 46%, "150" becomes 100%, and "abc" falls back to the stored
		/// value, so "30%" stays 30%.
		/// </summary>
		private void textBoxCompletePercentage_Leave(object sender, EventArgs e)
		{
			this.textBoxCompletePercentage.Text = this.textBoxCompletePercentage.Text.Trim().Replace(" ", ""); //结尾不要出现空格
			if (this.textBoxCompletePercentage.Text.Equals("")) this.textBoxCompletePercentage.Text = "0%";
			// A missing percent sign is added, so the cut below always removes exactly one
			// trailing character.
			if (!this.textBoxCompletePercentage.Text.EndsWith("%")) this.textBoxCompletePercentage.Text += "%"; //要求用户数字后跟上%字符
			string percentString = this.textBoxCompletePercentage.Text.Substring(0, this.textBoxCompletePercentage.Text.Length - 1);
			double percentNumber = 0;
			int percent = 0;
			try
			{
				percentNumber = Convert.ToDouble(percentString);
				percent = (int)(percentNumber + 0.5);
			}
			catch //输入无效数据要求恢复为上一次的数值
			{
				// If the stored value cannot be parsed either, TryParse leaves 0 and the result is
				// 0%.
				double.TryParse(Convert.ToString((this.treeViewTask.SelectedNode.Tag as Dictionary<string, object>)["complete_pct_string"]).Trim().Replace(" ", "").TrimEnd(new char[] { '%' }), out percentNumber);
				percent = (int)(percentNumber + 0.5);
			}
			if (percent < 0) percent = 0;
			if (percent > 100) percent = 100;
			// The dates win over the typed number: no actual start forces 0%, and a set actual end
			// forces 100%.
			if (this.dateTimePickerActualStart.CustomFormat.Equals(" ")) percent = 0; //未开始
			if (!this.dateTimePickerActualEnd.CustomFormat.Equals(" ")) percent = 100; //完成
			this.textBoxCompletePercentage.Text = string.Format("{0}%", percent);
			SaveSelectedTaskNodeData();
		}
		/// <summary>
		/// Rules on leaving expected end: it stays empty while actual start is empty, never falls
		/// before actual start, and is always empty for milestones.
		/// </summary>
		private void dateTimePickerExpectEnd_Leave(object sender, EventArgs e)
		{
			if (this.dateTimePickerActualStart.CustomFormat.Equals(" ")) this.dateTimePickerExpectEnd.CustomFormat = " "; //实际开始为空
			if (this.dateTimePickerExpectEnd.Value < this.dateTimePickerActualStart.Value) this.dateTimePickerExpectEnd.Value = this.dateTimePickerActualStart.Value;
			if (this.textBoxTaskType.Text.Equals("开始里程碑") || this.textBoxTaskType.Text.Equals("完成里程碑")) this.dateTimePickerExpectEnd.CustomFormat = " ";
			SaveSelectedTaskNodeData();
		}

		/// <summary>
		/// Opens the settings dialog modally.
		/// </summary>
		private void toolStripButtonSetting_Click(object sender, EventArgs e) //设置
		{
			FormSetting formSetting = new FormSetting();
			formSetting.ShowDialog();
		}

		/// <summary>
		/// Without a system border, these mouse handlers hand moving and resizing of the form to
		/// CustomizedFormSizeDrag.
		/// </summary>
		private void FormReporter_MouseDown(object sender,MouseEventArgs e)
		{
			CustomizedFormSizeDrag.Form_MouseDown(this, e);
		}
		private void FormReporter_MouseMove(object sender, MouseEventArgs e)
		{
			CustomizedFormSizeDrag.Form_MouseMove(this, e);
		}
		private void FormReporter_MouseLeave(object sender, EventArgs e)
		{
			CustomizedFormSizeDrag.Form_MouseLeave(this);
		}
	}
}
