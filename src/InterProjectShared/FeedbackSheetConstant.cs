/*
 * Holds the string names that the sending and receiving sides of a feedback sheet must share: the
 * mail subjects, the attachment file name, and the element and attribute names of the sheet XML.
 * Changing a value breaks the match with messages built under the old value.
 */
namespace InterProjectShared
{
	/// <summary>
	/// 与计划端约定的反馈单邮件主题、附件名以及反馈单XML根节点的名称和属性。
	/// </summary>
	public static class FeedbackSheetConstant
	{
		public const string mailSubject = "进度计划反馈单";
		public const string rejectMailSubject = "进度计划反馈单（驳回）";
		public const string replyMailSubject = "进度计划反馈单（回复）";
		public const string xmlName = "FeedbackSheet.xml";
		public const string rootNodeToken = "FeedbackSheet";
		public const string guidAttributeToken = "guid";
		public const string dateTimeStampAttributeToken = "date_time_stamp";
		public const string replyCountAttributeToken = "reply_count";
		public const string nameAttributeToken = "name";
		public const string dataDateAttributeToken = "data_date";
		public const string beginDateAttributeToken = "begin_date";
	}
	/// <summary>
	/// 反馈单XML中作业节点的名称和属性。
	/// </summary>
	public static class TaskConstant
	{
		/// <summary>
		/// FeedbackInfo treats every element with this name, anywhere in the sheet document, as one
		/// task.
		/// </summary>
		public const string taskNodeToken = "Task";
		/// <summary>
		/// This is the only task attribute parsed as an integer; it keys the sheet's task list.
		/// </summary>
		public const string idAttributeToken = "task_id";
		public const string codeAttributeToken = "task_code";
		public const string nameAttributeToken = "task_name";
		public const string typeAttributeToken = "task_type";
		public const string calendarAttributeToken = "clndr_name";
		public const string projectShortNameAttributeToken = "proj_short_name";
		public const string projectNameAttributeToken = "proj_name";
		public const string wbsShortNameAttributeToken = "wbs_short_name";
		public const string wbsNameAttributeToken = "wbs_name";
		/// <summary>
		/// The date attributes map to feedbacktask columns ending in _string, where they are stored
		/// as text.
		/// </summary>
		public const string targetStartAttributeToken = "target_start";
		public const string targetEndAttributeToken = "target_end";
		public const string actualStartAttributeToken = "act_start";
		public const string actualEndAttributeToken = "act_end";
		public const string completePercentageAttributeToken = "complete_pct";
		public const string expectedEndAttributeToken = "expect_end";
		public const string guidAttributeToken = "task_guid";
	}
}
