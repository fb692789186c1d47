/*
 * Checks the data layer behind FormReporter, using ProgramTest's helpers to build sample sheets
 * and read the database. It covers first-start creation of the database with one seeded account.
 * It checks that ExecuteQuery commits or rolls back a whole batch. It checks that a saved sheet
 * and its tasks reload unchanged, even when saved twice. It also checks CheckFeedbackSheetReplied
 * against saves with index 0 and 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using InterProjectShared;
using Xunit;

namespace PowerPMReporter.Tests
{
	public class DataTests : ProgramTest
	{
		[Fact]
		public void FirstStartCreatesTheDatabaseAndShowsTheEmptyGroups()
		{
			using (FormReporter form = new FormReporter())
			{
				form.Show();
				TreeView treeViewFeedbackSheet = Find<TreeView>(form, "treeViewFeedbackSheet");
				Assert.Equal(new[] { "NodeRequired", "NodeFeedbacked" }, treeViewFeedbackSheet.Nodes.Cast<TreeNode>().Select(node => node.Name));
				Assert.All(treeViewFeedbackSheet.Nodes.Cast<TreeNode>(), node => Assert.Empty(node.Nodes));
				Assert.Equal(new[] { "NodeTodo", "NodeDone" }, Find<TreeView>(form, "treeViewTask").Nodes.Cast<TreeNode>().Select(node => node.Name));
			}
			// A count of exactly one account row shows the second start does not seed the account
			// again.
			new FormReporter().Dispose(); // a second start opens the file it made
			Assert.Equal(1L, QueryValue("select count(*) from account"));
			Assert.Equal("reporter@mailbox.example", QueryValue("select account_name from account"));
			Assert.Equal(0L, QueryValue("select (select count(*) from feedbacksheet) + (select count(*) from feedbacktask)"));
		}

		[Fact]
		public void ExecuteQueryCommitsGoodSqlAndRollsBackAndReportsAFailingStatement()
		{
			new FormReporter().Dispose();
			ADODB.Connection con = SharedUtility.ConnectToDatabase();
			// StringToDatabaseSafeString must escape the quote in "O'Neil" so the literal stays
			// valid SQL.
			SharedUtility.ExecuteQuery(string.Format("update account set account_name = '{0}'", ConvertTool.StringToDatabaseSafeString("O'Neil 报告员")), con);
			// The update in this batch runs before the failing insert, so the unchanged name read
			// afterwards proves the whole batch was rolled back.
			Assert.ThrowsAny<Exception>(() => SharedUtility.ExecuteQuery("update account set account_name = 'changed'; insert into no_such_table values (1)", con));
			con.Close();
			Assert.Equal("O'Neil 报告员", QueryValue("select account_name from account"));
		}

		[Fact]
		public void SavedSheetReloadsWithTheSameShapesAndASecondSaveKeepsEdits()
		{
			FeedbackInfo feedbackInfo = new FeedbackInfo();
			SaveSampleSheet(feedbackInfo, 0, "S_SENT");
			Dictionary<string, object> savedRecord = feedbackInfo.feedbackSheetDictionary[SheetGuid][0];
			SortedList<int, Dictionary<string, object>> savedTasks = (SortedList<int, Dictionary<string, object>>)savedRecord["feedback_task_list"];
			ADODB.Connection con = SharedUtility.ConnectToDatabase();
			// Edits the stored task directly so the second save can be checked against it: the 30%
			// must survive receiving the same mail again.
			SharedUtility.ExecuteQuery("update feedbacktask set complete_pct_string = '30%' where feedback_task_id = " + savedTasks[101]["feedback_task_id"], con);
			con.Close();
			SaveSampleSheet(feedbackInfo, 0, "S_SENT"); // the same mail received again

			FeedbackInfo reloaded = new FeedbackInfo();
			// Single() fails if the second save added a duplicate record for the sheet.
			Dictionary<string, object> record = reloaded.feedbackSheetDictionary[SheetGuid].Single().Value;
			SortedList<int, Dictionary<string, object>> tasks = (SortedList<int, Dictionary<string, object>>)record["feedback_task_list"];
			Assert.Equal(savedRecord.Keys.OrderBy(key => key), record.Keys.OrderBy(key => key));
			Assert.Equal(SheetGuid, ((XmlDocument)record["sheet_xml_string"]).DocumentElement.GetAttribute(FeedbackSheetConstant.guidAttributeToken));
			Assert.Equal(new[] { 101, 102, 103 }, tasks.Keys);
			Assert.Equal(savedTasks[103].Keys.OrderBy(key => key), tasks[103].Keys.OrderBy(key => key));
			Assert.Equal("完成里程碑", tasks[102]["task_type"]);
			Assert.Equal("2026-11-27", tasks[103]["act_end_string"]);
			Assert.Equal("30%", tasks[101]["complete_pct_string"]);
			Assert.Equal("待回复", reloaded.feedbackSheetStatusDictionary[record["approval_status"]]);
		}

		[Fact]
		public void ASheetCountsAsRepliedOnlyForALaterReply()
		{
			FeedbackInfo feedbackInfo = new FeedbackInfo();
			SaveSampleSheet(feedbackInfo, 0, "S_SENT");
			// Only the save with index 1 makes index 0 count as replied; the newest index and an
			// unknown guid never do.
			Assert.False(feedbackInfo.CheckFeedbackSheetReplied(SheetGuid, 0));
			SaveSampleSheet(feedbackInfo, 1, "S_REPLIED");
			Assert.True(feedbackInfo.CheckFeedbackSheetReplied(SheetGuid, 0));
			Assert.False(feedbackInfo.CheckFeedbackSheetReplied(SheetGuid, 1));
			Assert.False(feedbackInfo.CheckFeedbackSheetReplied("no such sheet", 0));
		}
	}
}
