/*
 * Keeps an in-memory index of feedback sheets and their tasks that mirrors the local database. The
 * constructor loads every sheet, parses its XML, and then attaches the feedbacktask rows through a
 * temporary sheet_id map. SaveFeedbackSheet inserts one sheet and its tasks in a single
 * transaction and indexes them only after the commit. Every record passes through AddSheetRecord,
 * which swaps the XML text for the parsed document and files the record under its GUID and reply
 * count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using ADODB;
using PowerPMReporter;

namespace InterProjectShared
{
	/// <summary>
	/// 本地数据库中全部反馈单的内存副本。feedbackSheetDictionary：反馈单GUID -> 回复次数 -> 反馈记录；
	/// 反馈记录含feedbacksheet表的各列，其中sheet_xml_string为XmlDocument，feedback_task_list为
	/// 作业ID -> feedbacktask表各列的字典。
	/// </summary>
	public class FeedbackInfo
	{
		public Dictionary<string, SortedList<int, Dictionary<string, object>>> feedbackSheetDictionary = new Dictionary<string, SortedList<int, Dictionary<string, object>>>();
		/// <summary>
		/// Keyed by object, so a raw approval_status field value can be looked up directly.
		/// </summary>
		public Dictionary<object, string> feedbackSheetStatusDictionary = new Dictionary<object, string>() {
			{ "S_SENT", "待回复" },
			{ "S_REJECTED", "被驳回" },
			{ "S_REPLIED", "已回复" } };

		// feedbacktask表中取自作业节点属性的列
		private static readonly string[,] taskColumnArray = new string[,] {
			{ "task_code", TaskConstant.codeAttributeToken },
			{ "task_name", TaskConstant.nameAttributeToken },
			{ "task_type", TaskConstant.typeAttributeToken },
			{ "clndr_name", TaskConstant.calendarAttributeToken },
			{ "proj_short_name", TaskConstant.projectShortNameAttributeToken },
			{ "proj_name", TaskConstant.projectNameAttributeToken },
			{ "wbs_short_name", TaskConstant.wbsShortNameAttributeToken },
			{ "wbs_name", TaskConstant.wbsNameAttributeToken },
			{ "target_start_string", TaskConstant.targetStartAttributeToken },
			{ "target_end_string", TaskConstant.targetEndAttributeToken },
			{ "act_start_string", TaskConstant.actualStartAttributeToken },
			{ "act_end_string", TaskConstant.actualEndAttributeToken },
			{ "complete_pct_string", TaskConstant.completePercentageAttributeToken },
			{ "expect_end_string", TaskConstant.expectedEndAttributeToken },
			{ "task_guid_string", TaskConstant.guidAttributeToken } };

		public FeedbackInfo() //从数据库读入全部反馈单及其作业
		{
			Connection con = SharedUtility.ConnectToDatabase();
			// Maps a database sheet_id to its sheet record; it is used only to attach the task
			// rows below.
			Dictionary<int, Dictionary<string, object>> sheetIDDictionary = new Dictionary<int, Dictionary<string, object>>();
			foreach (Dictionary<string, object> sheetRecordDictionary in ReadRecords("select * from feedbacksheet", con))
			{
				XmlDocument xmlSheetDocument = new XmlDocument();
				xmlSheetDocument.LoadXml(Convert.ToString(sheetRecordDictionary["sheet_xml_string"]));
				// The task list starts empty, and the second loop fills it through the same
				// reference.
				AddSheetRecord(sheetRecordDictionary, xmlSheetDocument, new SortedList<int, Dictionary<string, object>>());
				sheetIDDictionary[Convert.ToInt32(sheetRecordDictionary["sheet_id"])] = sheetRecordDictionary;
			}
			foreach (Dictionary<string, object> taskDictionary in ReadRecords("select * from feedbacktask", con))
			{
				// A task whose sheet_id matches no loaded sheet throws KeyNotFoundException, and a
				// repeated task_id within one sheet throws from SortedList.Add.
				SortedList<int, Dictionary<string, object>> feedbackTaskSortedList = sheetIDDictionary[Convert.ToInt32(taskDictionary["sheet_id"])]["feedback_task_list"] as SortedList<int, Dictionary<string, object>>;
				feedbackTaskSortedList.Add(Convert.ToInt32(taskDictionary["task_id"]), taskDictionary);
			}
			con.Close();
		}
		private static List<Dictionary<string, object>> ReadRecords(string queryString, Connection con)
		{
			List<Dictionary<string, object>> recordList = new List<Dictionary<string, object>>();
			Recordset rs = SharedUtility.GetRecordset(queryString, con);
			for (; !rs.EOF; rs.MoveNext())
			{
				Dictionary<string, object> recordDictionary = new Dictionary<string, object>();
				foreach (Field field in rs.Fields) recordDictionary[field.Name] = field.Value;
				recordList.Add(recordDictionary);
			}
			rs.Close();
			return recordList;
		}
		private void AddSheetRecord(Dictionary<string, object> sheetRecordDictionary, XmlDocument xmlSheetDocument, SortedList<int, Dictionary<string, object>> feedbackTaskSortedList)
		{
			// Overwrites the stored value in place, so after this call sheet_xml_string holds an
			// XmlDocument, not text.
			sheetRecordDictionary["sheet_xml_string"] = xmlSheetDocument;
			sheetRecordDictionary["feedback_task_list"] = feedbackTaskSortedList;
			string sheetGuidString = Convert.ToString(sheetRecordDictionary["guid_string"]);
			if (!feedbackSheetDictionary.ContainsKey(sheetGuidString)) feedbackSheetDictionary[sheetGuidString] = new SortedList<int, Dictionary<string, object>>();
			// Add throws if this GUID already has a record with the same reply count.
			feedbackSheetDictionary[sheetGuidString].Add(Convert.ToInt32(sheetRecordDictionary["reply_count"]), sheetRecordDictionary);
		}
		/// <summary>
		/// 存储一条反馈记录及其作业。该反馈单已有同一回复次数的记录时不做改动，重复接收同一封邮件不会
		/// 丢失已填写的进度。
		/// </summary>
		public void SaveFeedbackSheet(string sheetGuidString, int replyCount, string approvalStatus, string dateTimeStampString, string senderEmail, string receiverEmail, string mailSubject, string mailBody, string sheetXMLString, string sheetName, string dataDateString, string beginDateString)
		{
			// The duplicate check consults only the in-memory index, and it runs before any
			// parsing or database work.
			if (feedbackSheetDictionary.ContainsKey(sheetGuidString) && feedbackSheetDictionary[sheetGuidString].ContainsKey(replyCount)) return;
			XmlDocument xmlSheetDocument = new XmlDocument();
			xmlSheetDocument.LoadXml(sheetXMLString);
			Connection con = SharedUtility.ConnectToDatabase();
			try
			{
				con.BeginTrans();
				// Read inside the transaction, so the new ID follows the rows present at that
				// moment.
				int sheetID = GetNextID("sheet_id", "feedbacksheet", con);
				Dictionary<string, object> sheetRecordDictionary = new Dictionary<string, object>() {
					{ "sheet_id", sheetID },
					{ "guid_string", sheetGuidString },
					{ "reply_count", replyCount },
					{ "approval_status", approvalStatus },
					{ "date_time_string", dateTimeStampString },
					{ "sender_email", senderEmail },
					{ "receiver_email", receiverEmail },
					{ "mail_subject", mailSubject },
					{ "mail_body", mailBody },
					{ "sheet_xml_string", sheetXMLString },
					{ "sheet_name", sheetName },
					{ "data_date_string", dataDateString },
					{ "begin_date_string", beginDateString } };
				InsertRecord("feedbacksheet", sheetRecordDictionary, con);
				SortedList<int, Dictionary<string, object>> feedbackTaskSortedList = new SortedList<int, Dictionary<string, object>>();
				// One starting ID is fetched and then incremented locally for each task: with a
				// current max of 40, three tasks get 41, 42 and 43.
				int feedbackTaskID = GetNextID("feedback_task_id", "feedbacktask", con);
				foreach (XmlElement xmlTask in xmlSheetDocument.GetElementsByTagName(TaskConstant.taskNodeToken))
				{
					Dictionary<string, object> taskDictionary = new Dictionary<string, object>() {
						{ "feedback_task_id", feedbackTaskID++ },
						{ "sheet_id", sheetID },
						{ "task_id", Convert.ToInt32(xmlTask.GetAttribute(TaskConstant.idAttributeToken)) } };
					for (int i = 0; i < taskColumnArray.GetLength(0); i++)
						taskDictionary[taskColumnArray[i, 0]] = xmlTask.GetAttribute(taskColumnArray[i, 1]);
					InsertRecord("feedbacktask", taskDictionary, con);
					// The boxed int is unboxed for the key; a repeated task_id in the XML throws
					// here and rolls back.
					feedbackTaskSortedList.Add((int)taskDictionary["task_id"], taskDictionary);
				}
				con.CommitTrans();
				// The index is updated only after the commit, so a failed save leaves memory and
				// database in agreement.
				AddSheetRecord(sheetRecordDictionary, xmlSheetDocument, feedbackTaskSortedList);
			}
			catch
			{
				con.RollbackTrans();
				throw;
			}
			finally
			{
				con.Close();
			}
		}
		private static int GetNextID(string idName, string tableName, Connection con)
		{
			// ifnull turns the NULL max of an empty table into 0, so the first ID is 1.
			Recordset rs = SharedUtility.GetRecordset(string.Format("select ifnull(max({0}), 0) + 1 as next_id from {1}", idName, tableName), con);
			int nextID = Convert.ToInt32(rs.Fields["next_id"].Value);
			rs.Close();
			return nextID;
		}
		private static void InsertRecord(string tableName, Dictionary<string, object> recordDictionary, Connection con)
		{
			// Emits one placeholder per column and passes the values in the same dictionary order:
			// keys a and b give "insert into t (a, b) values (?, ?)".
			SharedUtility.ExecuteCommand(string.Format("insert into {0} ({1}) values ({2})", tableName, string.Join(", ", recordDictionary.Keys), string.Join(", ", recordDictionary.Keys.Select(key => "?"))),
				con, recordDictionary.Values.ToArray());
		}
		/// <summary>
		/// 该反馈单有回复次数大于replyCount的已回复记录时为真，此时该次数的反馈单邮件可以删除。
		/// </summary>
		public bool CheckFeedbackSheetReplied(string sheetGuidString, int replyCount)
		{
			if (!feedbackSheetDictionary.ContainsKey(sheetGuidString)) return false;
			// Only records with a higher reply count are considered: with records 0 (S_SENT) and 1
			// (S_REPLIED), asking about 0 gives true and asking about 1 gives false.
			return feedbackSheetDictionary[sheetGuidString].Any(KVP => KVP.Key > replyCount && KVP.Value["approval_status"].Equals("S_REPLIED"));
		}
	}
}
