/*
 * Turns one raw MIME message into a POP3Response. ParseMessage splits off the top headers with
 * SplitPart and fills subject, sender and recipient. It then hands the body to ParsePart, which
 * recurses through multipart sections, calling SplitPart on each section. Each leaf is decoded by
 * transfer encoding and charset, then filed as an attachment or as the body. Text stays a Latin-1
 * string, one char per octet, until a part's own charset is applied.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace InterProjectShared
{
	/// <summary>
	/// 解析POP3取回的邮件（MIME）：邮件头的编码字（RFC 2047），multipart各部分按传输编码
	/// （base64、quoted-printable）解码，有文件名的部分作为附件，第一个文本部分作为正文。
	/// 邮件文本按Latin-1逐字节读入，各部分再按自己的字符集解码。
	/// </summary>
	public static class POP3ResponseParser
	{
		/// <summary>
		/// ISO-8859-1 maps chars U+0000–U+00FF to the byte of the same value, so GetBytes returns
		/// the message's original octets; a char above U+00FF would not survive.
		/// </summary>
		private static readonly Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");

		/// <summary>
		/// pop3Response must arrive with responseHeader and responseAttachment created and
		/// responseBody.documentData non-null, because ParsePart reads its Length; only an empty
		/// one lets a text part become the body.
		/// </summary>
		public static void ParseMessage(string message, POP3Response pop3Response)
		{
			Dictionary<string, string> headerDictionary;
			string body;
			SplitPart(message, out headerDictionary, out body);
			pop3Response.responseHeader.mailSubject = DecodeHeader(GetHeader(headerDictionary, "subject"));
			pop3Response.responseHeader.mailFrom = GetAddress(GetHeader(headerDictionary, "from"));
			pop3Response.responseHeader.mailTo = GetAddress(GetHeader(headerDictionary, "to"));
			ParsePart(headerDictionary, body, pop3Response);
		}
		public static XmlDocument GetXmlDocument(byte[] documentData) //按BOM或XML声明的编码读入
		{
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.Load(new MemoryStream(documentData));
			return xmlDocument;
		}
		private static void SplitPart(string part, out Dictionary<string, string> headerDictionary, out string body)
		{
			// A leading line break lets a part without headers split like any other.
			string text = "\r\n" + part;
			int headerEnd = text.IndexOf("\r\n\r\n");
			if (headerEnd < 0) headerEnd = text.Length;
			// With no blank line, headerEnd is the text length and the body is ""; for a part
			// "\r\nhello" the text is "\r\n\r\nhello", headerEnd is 0 and the body is "hello".
			body = headerEnd + 4 < text.Length ? text.Substring(headerEnd + 4) : "";
			// Case-insensitive keys let GetHeader("subject") find "Subject" or "SUBJECT".
			headerDictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			// Folded header lines are unfolded first; the first of repeated headers counts.
			foreach (Match match in Regex.Matches(Regex.Replace(text.Substring(0, headerEnd), @"\r\n[ \t]+", " "), @"^([^:\r\n]+):[ \t]*([^\r\n]*)", RegexOptions.Multiline))
				if (!headerDictionary.ContainsKey(match.Groups[1].Value.Trim())) headerDictionary[match.Groups[1].Value.Trim()] = match.Groups[2].Value.Trim();
		}
		private static void ParsePart(Dictionary<string, string> headerDictionary, string body, POP3Response pop3Response)
		{
			string contentType = GetHeader(headerDictionary, "content-type");
			if (contentType.StartsWith("multipart/", StringComparison.OrdinalIgnoreCase))
			{
				// The "\r\n" prefix lets a body that opens with the delimiter line split too: with
				// boundary "b", "--b\r\nX\r\n--b--" yields ["", "\r\nX", "--"], and the loop stops
				// at "--".
				string[] partArray = ("\r\n" + body).Split(new string[] { "\r\n--" + GetParameter(contentType, "boundary") }, StringSplitOptions.None);
				// partArray[0] is the preamble; a part starting with "--" follows the closing delimiter.
				for (int i = 1; i < partArray.Length && !partArray[i].StartsWith("--"); i++)
				{
					// Skips the rest of the delimiter line, so the section's headers start after
					// its first line break; a section with no line break is parsed as empty.
					int lineEnd = partArray[i].IndexOf("\r\n");
					Dictionary<string, string> partHeaderDictionary;
					string partBody;
					SplitPart(lineEnd < 0 ? "" : partArray[i].Substring(lineEnd + 2), out partHeaderDictionary, out partBody);
					ParsePart(partHeaderDictionary, partBody, pop3Response);
				}
				// The multipart container itself is never stored; only its leaves are.
				return;
			}
			string transferEncoding = GetHeader(headerDictionary, "content-transfer-encoding").ToLower();
			POP3ResponseDocument document = new POP3ResponseDocument();
			// Base64 bodies are line-wrapped, so all whitespace is removed first; malformed Base64
			// throws FormatException out of ParseMessage.
			if (transferEncoding.Equals("base64")) document.documentData = Convert.FromBase64String(Regex.Replace(body, @"\s", ""));
			else if (transferEncoding.Equals("quoted-printable")) document.documentData = DecodeQuotedPrintable(body);
			else document.documentData = latin1.GetBytes(body);
			string charset = GetParameter(contentType, "charset");
			// Parts without a charset are read as UTF-8 and a leading BOM is dropped; an unknown
			// charset name makes Encoding.GetEncoding throw.
			document.documentDataString = Encoding.GetEncoding(charset.Equals("") ? "utf-8" : charset).GetString(document.documentData).TrimStart('\uFEFF');
			string fileName = DecodeHeader(GetParameter(GetHeader(headerDictionary, "content-disposition"), "filename"));
			if (fileName.Equals("")) fileName = DecodeHeader(GetParameter(contentType, "name"));
			// A later part with the same file name replaces the earlier one in responseAttachment.
			if (!fileName.Equals("")) pop3Response.responseAttachment[fileName] = document;
			else if ((contentType.Equals("") || contentType.StartsWith("text/", StringComparison.OrdinalIgnoreCase)) && 0 == pop3Response.responseBody.documentData.Length) pop3Response.responseBody = document;
		}
		private static string GetHeader(Dictionary<string, string> headerDictionary, string headerName)
		{
			// Returns "" for a missing header, so callers chain StartsWith and GetParameter
			// without null checks.
			return headerDictionary.ContainsKey(headerName) ? headerDictionary[headerName] : "";
		}
		private static string GetParameter(string headerValue, string parameterName)
		{
			// The name must follow a ';', and the value is either quoted or runs to the next ';'
			// or whitespace: "text/plain; charset=\"gb2312\"" gives "gb2312". A failed match gives
			// "".
			return Regex.Match(headerValue, @";\s*" + parameterName + @"\s*=\s*(?:""(?<value>[^""]*)""|(?<value>[^;\s]*))", RegexOptions.IgnoreCase).Groups["value"].Value;
		}
		private static string GetAddress(string headerValue) //"名字" <地址> 取地址
		{
			Match match = Regex.Match(headerValue, "<([^>]*)>");
			return match.Success ? match.Groups[1].Value : headerValue.Trim();
		}
		private static byte[] DecodeQuotedPrintable(string text)
		{
			text = Regex.Replace(text, @"=\r?\n", ""); //软换行
			// Each =XX becomes the char of that byte value, so "caf=C3=A9" yields the bytes 63 61
			// 66 C3 A9 for the charset decode to finish.
			return latin1.GetBytes(Regex.Replace(text, "=([0-9A-Fa-f]{2})", match => ((char)Convert.ToByte(match.Groups[1].Value, 16)).ToString()));
		}
		/// <summary>
		/// 解码编码字 =?charset?B|Q?text?=。相邻编码字之间的空白被忽略，其字节合并后再按字符集解码，
		/// 因为一个多字节字符可能被拆在两个编码字中。
		/// </summary>
		private static string DecodeHeader(string headerValue)
		{
			// One match spans a run of adjacent encoded words, with one capture per word in groups
			// 2 and 3. "=?utf-8?Q?caf?= =?utf-8?Q?=C3=A9?=" joins to 63 61 66 C3 A9 and decodes to
			// "café". Groups[1].Value is the charset of the run's last word, and it decodes all of
			// the run's bytes. Text outside encoded words is left unchanged.
			return Regex.Replace(headerValue, @"(?:=\?([^?]+)\?([BbQq])\?([^?]*)\?=(?:\s+(?==\?))?)+", match =>
			{
				List<byte> data = new List<byte>();
				for (int i = 0; i < match.Groups[3].Captures.Count; i++)
					data.AddRange(match.Groups[2].Captures[i].Value.ToUpper().Equals("B") ? Convert.FromBase64String(match.Groups[3].Captures[i].Value) : DecodeQuotedPrintable(match.Groups[3].Captures[i].Value.Replace('_', ' ')));
				return Encoding.GetEncoding(match.Groups[1].Value).GetString(data.ToArray());
			});
		}
	}
}
