namespace InterProjectShared
{
	public static class ConvertTool
	{
		/// <summary>
		/// 单引号加倍，使字符串可以放在SQL语句的单引号之间，例如 O'Neil 变为 O''Neil。
		/// </summary>
		public static string StringToDatabaseSafeString(string text)
		{
			return text.Replace("'", "''");
		}
	}
}
