namespace PowerPMReporter
{
	partial class FormReporter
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
			System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("待回复反馈单                                                                                                                        ");
			System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("已回复反馈单                                                                                                                        ");
			System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("未完成作业                                                                                                                                                      ");
			System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("已完成作业                                                                                                                                                      ");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReporter));
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.splitContainerFeedbackSheet = new System.Windows.Forms.SplitContainer();
			this.treeViewFeedbackSheet = new System.Windows.Forms.TreeView();
			this.splitContainerTask = new System.Windows.Forms.SplitContainer();
			this.treeViewTask = new System.Windows.Forms.TreeView();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.dateTimePickerExpectEnd = new System.Windows.Forms.DateTimePicker();
			this.dateTimePickerActualEnd = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxTargetEnd = new System.Windows.Forms.TextBox();
			this.textBoxCompletePercentage = new System.Windows.Forms.TextBox();
			this.textBoxTaskCalendar = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxTaskName = new System.Windows.Forms.TextBox();
			this.textBoxTargetStart = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.textBoxTaskType = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.textBoxTaskCode = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.dateTimePickerActualStart = new System.Windows.Forms.DateTimePicker();
			this.toolStripInFormReporter = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonSetting = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonReceive = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonReply = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.customizedFormTitle1 = new PowerPMShared.CustomizedFormTitle();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.RightToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.splitContainerFeedbackSheet.Panel1.SuspendLayout();
			this.splitContainerFeedbackSheet.Panel2.SuspendLayout();
			this.splitContainerFeedbackSheet.SuspendLayout();
			this.splitContainerTask.Panel1.SuspendLayout();
			this.splitContainerTask.Panel2.SuspendLayout();
			this.splitContainerTask.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.toolStripInFormReporter.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripContainer1
			// 
			this.toolStripContainer1.BottomToolStripPanelVisible = false;
			this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainerFeedbackSheet);
			this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(760, 568);
			this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer1.LeftToolStripPanelVisible = false;
			this.toolStripContainer1.Location = new System.Drawing.Point(0, 30);
			this.toolStripContainer1.Margin = new System.Windows.Forms.Padding(0);
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.RightToolStripPanel.Controls.Add(this.toolStripInFormReporter);
			this.toolStripContainer1.Size = new System.Drawing.Size(798, 568);
			this.toolStripContainer1.TabIndex = 0;
			this.toolStripContainer1.Text = "toolStripContainer1";
			this.toolStripContainer1.TopToolStripPanelVisible = false;
			// 
			// splitContainerFeedbackSheet
			// 
			this.splitContainerFeedbackSheet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainerFeedbackSheet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerFeedbackSheet.Location = new System.Drawing.Point(0, 0);
			this.splitContainerFeedbackSheet.Name = "splitContainerFeedbackSheet";
			this.splitContainerFeedbackSheet.Panel1.Controls.Add(this.treeViewFeedbackSheet);
			this.splitContainerFeedbackSheet.Panel2.Controls.Add(this.splitContainerTask);
			this.splitContainerFeedbackSheet.Size = new System.Drawing.Size(760, 568);
			this.splitContainerFeedbackSheet.SplitterDistance = 270;
			this.splitContainerFeedbackSheet.SplitterWidth = 3;
			this.splitContainerFeedbackSheet.TabIndex = 0;
			// 
			// treeViewFeedbackSheet
			// 
			this.treeViewFeedbackSheet.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.treeViewFeedbackSheet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeViewFeedbackSheet.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
			this.treeViewFeedbackSheet.FullRowSelect = true;
			this.treeViewFeedbackSheet.HideSelection = false;
			this.treeViewFeedbackSheet.Indent = 15;
			this.treeViewFeedbackSheet.ItemHeight = 42;
			this.treeViewFeedbackSheet.Location = new System.Drawing.Point(0, 0);
			this.treeViewFeedbackSheet.Name = "treeViewFeedbackSheet";
			treeNode1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			treeNode1.Name = "NodeRequired";
			treeNode1.Text = "待回复反馈单                                                                                                                        ";
			treeNode1.ToolTipText = "待回复反馈单";
			treeNode2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			treeNode2.Name = "NodeFeedbacked";
			treeNode2.Text = "已回复反馈单                                                                                                                        ";
			treeNode2.ToolTipText = "已回复反馈单";
			this.treeViewFeedbackSheet.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
			treeNode1,
			treeNode2});
			this.treeViewFeedbackSheet.ShowLines = false;
			this.treeViewFeedbackSheet.ShowNodeToolTips = true;
			this.treeViewFeedbackSheet.Size = new System.Drawing.Size(268, 566);
			this.treeViewFeedbackSheet.TabIndex = 0;
			this.treeViewFeedbackSheet.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeViewFeedbackSheet_DrawNode);
			this.treeViewFeedbackSheet.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewFeedbackSheet_AfterSelect);
			// 
			// splitContainerTask
			// 
			this.splitContainerTask.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainerTask.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerTask.Location = new System.Drawing.Point(0, 0);
			this.splitContainerTask.Name = "splitContainerTask";
			this.splitContainerTask.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainerTask.Panel1.Controls.Add(this.treeViewTask);
			this.splitContainerTask.Panel2.Controls.Add(this.tableLayoutPanel1);
			this.splitContainerTask.Size = new System.Drawing.Size(487, 568);
			this.splitContainerTask.SplitterDistance = 257;
			this.splitContainerTask.SplitterWidth = 3;
			this.splitContainerTask.TabIndex = 0;
			// 
			// treeViewTask
			// 
			this.treeViewTask.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.treeViewTask.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeViewTask.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
			this.treeViewTask.FullRowSelect = true;
			this.treeViewTask.HideSelection = false;
			this.treeViewTask.Indent = 15;
			this.treeViewTask.ItemHeight = 42;
			this.treeViewTask.Location = new System.Drawing.Point(0, 0);
			this.treeViewTask.Name = "treeViewTask";
			treeNode3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			treeNode3.Name = "NodeTodo";
			treeNode3.Text = "未完成作业                                                                                                                                                      ";
			treeNode3.ToolTipText = "未完成作业";
			treeNode4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			treeNode4.Name = "NodeDone";
			treeNode4.Text = "已完成作业                                                                                                                                                      ";
			treeNode4.ToolTipText = "已完成作业";
			this.treeViewTask.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
			treeNode3,
			treeNode4});
			this.treeViewTask.ShowLines = false;
			this.treeViewTask.ShowNodeToolTips = true;
			this.treeViewTask.Size = new System.Drawing.Size(485, 255);
			this.treeViewTask.TabIndex = 0;
			this.treeViewTask.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeViewTask_DrawNode);
			this.treeViewTask.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewTask_AfterSelect);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.dateTimePickerExpectEnd, 3, 5);
			this.tableLayoutPanel1.Controls.Add(this.dateTimePickerActualEnd, 3, 4);
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.textBoxTargetEnd, 3, 3);
			this.tableLayoutPanel1.Controls.Add(this.textBoxCompletePercentage, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.textBoxTaskCalendar, 3, 2);
			this.tableLayoutPanel1.Controls.Add(this.label9, 2, 5);
			this.tableLayoutPanel1.Controls.Add(this.label5, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.textBoxTaskName, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.textBoxTargetStart, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.label8, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.label10, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.textBoxTaskType, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.label7, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.label4, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.label2, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.label6, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.textBoxTaskCode, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.label3, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.dateTimePickerActualStart, 1, 4);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
			this.tableLayoutPanel1.RowCount = 7;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.016394F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.39344F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.39344F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.39344F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.39344F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.39344F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.016394F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(485, 306);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// dateTimePickerExpectEnd
			// 
			this.dateTimePickerExpectEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.dateTimePickerExpectEnd.CustomFormat = " ";
			this.dateTimePickerExpectEnd.Enabled = false;
			this.dateTimePickerExpectEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerExpectEnd.Location = new System.Drawing.Point(318, 242);
			this.dateTimePickerExpectEnd.Name = "dateTimePickerExpectEnd";
			this.dateTimePickerExpectEnd.Size = new System.Drawing.Size(149, 20);
			this.dateTimePickerExpectEnd.TabIndex = 67;
			this.dateTimePickerExpectEnd.CloseUp += new System.EventHandler(this.dateTimePickerExpectEnd_CloseUp);
			this.dateTimePickerExpectEnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dateTimePickerExpectEnd_KeyDown);
			this.dateTimePickerExpectEnd.Leave += new System.EventHandler(this.dateTimePickerExpectEnd_Leave);
			// 
			// dateTimePickerActualEnd
			// 
			this.dateTimePickerActualEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.dateTimePickerActualEnd.CustomFormat = " ";
			this.dateTimePickerActualEnd.Enabled = false;
			this.dateTimePickerActualEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerActualEnd.Location = new System.Drawing.Point(318, 192);
			this.dateTimePickerActualEnd.Name = "dateTimePickerActualEnd";
			this.dateTimePickerActualEnd.Size = new System.Drawing.Size(149, 20);
			this.dateTimePickerActualEnd.TabIndex = 65;
			this.dateTimePickerActualEnd.CloseUp += new System.EventHandler(this.dateTimePickerActualEnd_CloseUp);
			this.dateTimePickerActualEnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dateTimePickerActualEnd_KeyDown);
			this.dateTimePickerActualEnd.Leave += new System.EventHandler(this.dateTimePickerActualEnd_Leave);
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(18, 45);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(67, 13);
			this.label1.TabIndex = 20;
			this.label1.Text = "作业编号：";
			// 
			// textBoxTargetEnd
			// 
			this.textBoxTargetEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTargetEnd.Location = new System.Drawing.Point(318, 142);
			this.textBoxTargetEnd.Name = "textBoxTargetEnd";
			this.textBoxTargetEnd.ReadOnly = true;
			this.textBoxTargetEnd.Size = new System.Drawing.Size(149, 20);
			this.textBoxTargetEnd.TabIndex = 35;
			// 
			// textBoxCompletePercentage
			// 
			this.textBoxCompletePercentage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxCompletePercentage.Enabled = false;
			this.textBoxCompletePercentage.Location = new System.Drawing.Point(91, 242);
			this.textBoxCompletePercentage.Name = "textBoxCompletePercentage";
			this.textBoxCompletePercentage.Size = new System.Drawing.Size(148, 20);
			this.textBoxCompletePercentage.TabIndex = 37;
			this.textBoxCompletePercentage.Leave += new System.EventHandler(this.textBoxCompletePercentage_Leave);
			// 
			// textBoxTaskCalendar
			// 
			this.textBoxTaskCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTaskCalendar.Location = new System.Drawing.Point(318, 92);
			this.textBoxTaskCalendar.Name = "textBoxTaskCalendar";
			this.textBoxTaskCalendar.ReadOnly = true;
			this.textBoxTaskCalendar.Size = new System.Drawing.Size(149, 20);
			this.textBoxTaskCalendar.TabIndex = 31;
			// 
			// label9
			// 
			this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(245, 245);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(67, 13);
			this.label9.TabIndex = 38;
			this.label9.Text = "预计完成：";
			// 
			// label5
			// 
			this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(18, 95);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(67, 13);
			this.label5.TabIndex = 28;
			this.label5.Text = "作业类型：";
			// 
			// textBoxTaskName
			// 
			this.textBoxTaskName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTaskName.Location = new System.Drawing.Point(318, 42);
			this.textBoxTaskName.Name = "textBoxTaskName";
			this.textBoxTaskName.ReadOnly = true;
			this.textBoxTaskName.Size = new System.Drawing.Size(149, 20);
			this.textBoxTaskName.TabIndex = 23;
			// 
			// textBoxTargetStart
			// 
			this.textBoxTargetStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTargetStart.Location = new System.Drawing.Point(91, 142);
			this.textBoxTargetStart.Name = "textBoxTargetStart";
			this.textBoxTargetStart.ReadOnly = true;
			this.textBoxTargetStart.Size = new System.Drawing.Size(148, 20);
			this.textBoxTargetStart.TabIndex = 33;
			// 
			// label8
			// 
			this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(18, 145);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(67, 13);
			this.label8.TabIndex = 32;
			this.label8.Text = "计划开始：";
			// 
			// label10
			// 
			this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(18, 245);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(67, 13);
			this.label10.TabIndex = 36;
			this.label10.Text = "完成比例：";
			// 
			// textBoxTaskType
			// 
			this.textBoxTaskType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTaskType.Location = new System.Drawing.Point(91, 92);
			this.textBoxTaskType.Name = "textBoxTaskType";
			this.textBoxTaskType.ReadOnly = true;
			this.textBoxTaskType.Size = new System.Drawing.Size(148, 20);
			this.textBoxTaskType.TabIndex = 29;
			// 
			// label7
			// 
			this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(245, 145);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(67, 13);
			this.label7.TabIndex = 34;
			this.label7.Text = "计划完成：";
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(18, 195);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(67, 13);
			this.label4.TabIndex = 24;
			this.label4.Text = "实际开始：";
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(245, 45);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(67, 13);
			this.label2.TabIndex = 22;
			this.label2.Text = "作业名称：";
			// 
			// label6
			// 
			this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(245, 95);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(67, 13);
			this.label6.TabIndex = 30;
			this.label6.Text = "工作日历：";
			// 
			// textBoxTaskCode
			// 
			this.textBoxTaskCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTaskCode.Location = new System.Drawing.Point(91, 42);
			this.textBoxTaskCode.Name = "textBoxTaskCode";
			this.textBoxTaskCode.ReadOnly = true;
			this.textBoxTaskCode.Size = new System.Drawing.Size(148, 20);
			this.textBoxTaskCode.TabIndex = 21;
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(245, 195);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(67, 13);
			this.label3.TabIndex = 26;
			this.label3.Text = "实际完成：";
			// 
			// dateTimePickerActualStart
			// 
			this.dateTimePickerActualStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.dateTimePickerActualStart.CustomFormat = " ";
			this.dateTimePickerActualStart.Enabled = false;
			this.dateTimePickerActualStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerActualStart.Location = new System.Drawing.Point(91, 192);
			this.dateTimePickerActualStart.Name = "dateTimePickerActualStart";
			this.dateTimePickerActualStart.Size = new System.Drawing.Size(148, 20);
			this.dateTimePickerActualStart.TabIndex = 63;
			this.dateTimePickerActualStart.CloseUp += new System.EventHandler(this.dateTimePickerActualStart_CloseUp);
			this.dateTimePickerActualStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dateTimePickerActualStart_KeyDown);
			this.dateTimePickerActualStart.Leave += new System.EventHandler(this.dateTimePickerActualStart_Leave);
			// 
			// toolStripInFormReporter
			// 
			this.toolStripInFormReporter.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripInFormReporter.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripInFormReporter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripButtonSetting,
			this.toolStripButtonReceive,
			this.toolStripButtonReply,
			this.toolStripButtonDelete});
			this.toolStripInFormReporter.Location = new System.Drawing.Point(0, 3);
			this.toolStripInFormReporter.Name = "toolStripInFormReporter";
			this.toolStripInFormReporter.Size = new System.Drawing.Size(38, 116);
			this.toolStripInFormReporter.TabIndex = 0;
			this.toolStripInFormReporter.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripInFormReporter_ItemClicked);
			// 
			// toolStripButtonSetting
			// 
			this.toolStripButtonSetting.Image = global::PowerPMReporter.Properties.Resources.Bitmap_Setting;
			this.toolStripButtonSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSetting.Name = "toolStripButtonSetting";
			this.toolStripButtonSetting.Size = new System.Drawing.Size(36, 35);
			this.toolStripButtonSetting.Text = "设置";
			this.toolStripButtonSetting.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonSetting.Click += new System.EventHandler(this.toolStripButtonSetting_Click);
			// 
			// toolStripButtonReceive
			// 
			this.toolStripButtonReceive.Image = global::PowerPMReporter.Properties.Resources.Bitmap_Receive;
			this.toolStripButtonReceive.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonReceive.Name = "toolStripButtonReceive";
			this.toolStripButtonReceive.Size = new System.Drawing.Size(36, 35);
			this.toolStripButtonReceive.Text = "接收";
			this.toolStripButtonReceive.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonReceive.Click += new System.EventHandler(this.toolStripButtonReceive_Click);
			// 
			// toolStripButtonReply
			// 
			this.toolStripButtonReply.Image = global::PowerPMReporter.Properties.Resources.Bitmap_Reply;
			this.toolStripButtonReply.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonReply.Name = "toolStripButtonReply";
			this.toolStripButtonReply.Size = new System.Drawing.Size(36, 35);
			this.toolStripButtonReply.Text = "回复";
			this.toolStripButtonReply.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonReply.Click += new System.EventHandler(this.toolStripButtonReply_Click);
			// 
			// toolStripButtonDelete
			// 
			this.toolStripButtonDelete.Image = global::PowerPMReporter.Properties.Resources.Bitmap_Delete;
			this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonDelete.Name = "toolStripButtonDelete";
			this.toolStripButtonDelete.Size = new System.Drawing.Size(36, 35);
			this.toolStripButtonDelete.Text = "删除";
			this.toolStripButtonDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonDelete.Visible = false;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.customizedFormTitle1, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.toolStripContainer1, 0, 1);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(1, 1);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(798, 598);
			this.tableLayoutPanel2.TabIndex = 1;
			// 
			// customizedFormTitle1
			// 
			this.customizedFormTitle1.CloseBox = true;
			this.customizedFormTitle1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customizedFormTitle1.IconImage = ((System.Drawing.Image)(resources.GetObject("customizedFormTitle1.IconImage")));
			this.customizedFormTitle1.Location = new System.Drawing.Point(0, 0);
			this.customizedFormTitle1.Margin = new System.Windows.Forms.Padding(0);
			this.customizedFormTitle1.MaximizeBox = true;
			this.customizedFormTitle1.MinimizeBox = true;
			this.customizedFormTitle1.Name = "customizedFormTitle1";
			this.customizedFormTitle1.Size = new System.Drawing.Size(798, 30);
			this.customizedFormTitle1.TabIndex = 0;
			this.customizedFormTitle1.TitleText = "Contoso进度计划反馈软件";
			// 
			// FormReporter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.Controls.Add(this.tableLayoutPanel2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(720, 480);
			this.Name = "FormReporter";
			this.Padding = new System.Windows.Forms.Padding(1);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Contoso进度计划反馈软件";
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormReporter_MouseDown);
			this.MouseLeave += new System.EventHandler(this.FormReporter_MouseLeave);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormReporter_MouseMove);
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.RightToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.RightToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.splitContainerFeedbackSheet.Panel1.ResumeLayout(false);
			this.splitContainerFeedbackSheet.Panel2.ResumeLayout(false);
			this.splitContainerFeedbackSheet.ResumeLayout(false);
			this.splitContainerTask.Panel1.ResumeLayout(false);
			this.splitContainerTask.Panel2.ResumeLayout(false);
			this.splitContainerTask.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.toolStripInFormReporter.ResumeLayout(false);
			this.toolStripInFormReporter.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private System.Windows.Forms.ToolStrip toolStripInFormReporter;
		private System.Windows.Forms.ToolStripButton toolStripButtonReceive;
		private System.Windows.Forms.ToolStripButton toolStripButtonReply;
		private System.Windows.Forms.SplitContainer splitContainerFeedbackSheet;
		private System.Windows.Forms.TreeView treeViewFeedbackSheet;
		private System.Windows.Forms.SplitContainer splitContainerTask;
		private System.Windows.Forms.TreeView treeViewTask;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxTargetEnd;
		private System.Windows.Forms.TextBox textBoxCompletePercentage;
		private System.Windows.Forms.TextBox textBoxTaskCalendar;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBoxTaskName;
		private System.Windows.Forms.TextBox textBoxTargetStart;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox textBoxTaskType;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox textBoxTaskCode;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DateTimePicker dateTimePickerActualStart;
		private System.Windows.Forms.DateTimePicker dateTimePickerActualEnd;
		private System.Windows.Forms.DateTimePicker dateTimePickerExpectEnd;
		private System.Windows.Forms.ToolStripButton toolStripButtonSetting;
		private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private PowerPMShared.CustomizedFormTitle customizedFormTitle1;
	}
}
