/*
 * Speaks the POP3 line protocol over TCP, optionally wrapped in SSL. Connect opens the socket and
 * reads the greeting, SendCommand writes one line and reads its answer, and Disconnect sends QUIT
 * and closes. The reader and writer are shared by all three, so Connect must succeed before the
 * others are called. For TOP and RETR, the body is handed to POP3ResponseParser.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;

namespace InterProjectShared
{
	public enum POP3ResponseStatus
	{
		POP3_RESPONSE_STATUS_SUCCESSFUL, //+OK
		POP3_RESPONSE_STATUS_FAILED //-ERR或连接失败
	}
	public class POP3ResponseHeader
	{
		public string mailSubject = "";
		public string mailFrom = "";
		public string mailTo = "";
	}
	public class POP3ResponseDocument
	{
		public byte[] documentData = new byte[0];
		public string documentDataString = "";
	}
	/// <summary>
	/// POP3服务器的一次应答：状态行，TOP与RETR还有解析后的邮件头、正文和以文件名为键的附件。
	/// </summary>
	public class POP3Response
	{
		public POP3ResponseStatus responseStatus = POP3ResponseStatus.POP3_RESPONSE_STATUS_FAILED;
		public string responseString = "";
		public POP3ResponseHeader responseHeader = new POP3ResponseHeader();
		public POP3ResponseDocument responseBody = new POP3ResponseDocument();
		public Dictionary<string, POP3ResponseDocument> responseAttachment = new Dictionary<string, POP3ResponseDocument>();
	}
	public class POP3Client
	{
		private TcpClient tcpClient;
		private StreamReader reader;
		private StreamWriter writer;

		public POP3Response Connect(string host, int port, bool sslFlag) //连接服务器并读取问候行，连接失败时返回失败状态
		{
			try
			{
				tcpClient = new TcpClient(host, port);
				Stream stream = tcpClient.GetStream();
				if (sslFlag)
				{
					SslStream sslStream = new SslStream(stream);
					// The server certificate is validated against the host name passed here.
					sslStream.AuthenticateAsClient(host);
					stream = sslStream;
				}
				// Latin-1 keeps every byte of the 8-bit lines; the parser decodes them by their charset.
				reader = new StreamReader(stream, Encoding.GetEncoding("ISO-8859-1"));
				// Commands end in CRLF, and AutoFlush sends each line at once so the following
				// read sees its reply.
				writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
				return ReadResponse(false);
			}
			catch (Exception exception)
			{
				// Connection errors come back as a failed status carrying the exception text, not
				// as an exception.
				return new POP3Response() { responseString = exception.Message };
			}
		}
		public POP3Response SendCommand(string command, string argument)
		{
			writer.WriteLine(argument.Equals("") ? command : command + " " + argument);
			// Only TOP and RETR are read as multi-line answers; every other command reads just the
			// status line.
			return ReadResponse(command.Equals("TOP") || command.Equals("RETR"));
		}
		private POP3Response ReadResponse(bool multiLineFlag)
		{
			POP3Response pop3Response = new POP3Response();
			pop3Response.responseString = reader.ReadLine();
			// A closed stream throws, unlike a failed connect, which returns a status.
			if (null == pop3Response.responseString) throw new IOException("POP3服务器已断开连接");
			// A -ERR line returns with the failed status and the server's text in responseString.
			if (!pop3Response.responseString.StartsWith("+OK")) return pop3Response;
			pop3Response.responseStatus = POP3ResponseStatus.POP3_RESPONSE_STATUS_SUCCESSFUL;
			if (!multiLineFlag) return pop3Response;
			StringBuilder message = new StringBuilder();
			// The answer ends at a lone "."; a line of the message that starts with "." came with
			// one more dot in front (dot-stuffing).
			for (string line = reader.ReadLine(); null != line && !line.Equals("."); line = reader.ReadLine())
				message.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
			POP3ResponseParser.ParseMessage(message.ToString(), pop3Response);
			return pop3Response;
		}
		public void Disconnect() //QUIT后服务器才真正删除标记为DELE的邮件
		{
			SendCommand("QUIT", "");
			tcpClient.Close();
		}
	}
}
