/*
 * Holds static helpers shared across the forms. It stores dates in DateTimePicker controls as
 * yyyy-MM-dd text, with a blank format meaning "no date". It also opens the Jet database file in
 * the working directory, creating the file and its account, feedbacksheet and feedbacktask tables
 * when the file does not exist yet. Callers take the connection from ConnectToDatabase and pass it
 * to GetRecordset, ExecuteQuery or ExecuteCommand. The static feedbackInfo field holds state that
 * the feedback sheet tree sorter reads.
 */
using System;

using System.Windows.Forms; // using object DateTimePicker
using System.IO; // using object FileInfo

using ADODB;
using ADOX;
using InterProjectShared;

namespace PowerPMReporter
{
    class SharedUtility
    {
        #region function

        /// <summary>
        /// An empty dateText stores the single-space format, which blanks the display and leaves
        /// Value unchanged. Any other text is parsed by Convert.ToDateTime and shown as yyyy-MM-dd.
        /// A null dateText throws from Equals, and unparsable text throws FormatException.
        /// </summary>
        public static void SetDateTimePickerText(DateTimePicker dateTimePicker, string dateText)
        {
            if (dateText.Equals(""))
            {
                dateTimePicker.CustomFormat = " ";
            }
            else
            {
                dateTimePicker.CustomFormat = "yyyy-MM-dd";
                dateTimePicker.Value = Convert.ToDateTime(dateText);
            }
            // Mono's DateTimePicker repaints on a new Value but not on a new CustomFormat, so the
            // picker is redrawn here to show what it now holds.
            dateTimePicker.Invalidate();
        }
        /// <summary>
        /// Reverses SetDateTimePickerText: the single-space format marks "no date" and yields "".
        /// Otherwise Value is formatted as yyyy-MM-dd, so a set-then-get round trip returns
        /// normalized text.
        /// </summary>
        public static string GetDateTimePickerText(DateTimePicker dateTimePicker)
        {
            if (dateTimePicker.CustomFormat.Equals(" "))
                return "";
            else
                return dateTimePicker.Value.ToString("yyyy-MM-dd");
        }

        #region database
        /// <summary>
        /// Schema creation runs only when the file is missing at entry, because catalog stays null
        /// otherwise. An existing file is opened as it is, without any check of its tables.
        /// </summary>
        public static Connection ConnectToDatabase()
        {
            Catalog catalog = null;
            if (false == new FileInfo(SharedUtility.GetDatabaseFullName()).Exists)
            {
                // Create database
                catalog = new Catalog();
                // Catalog.Create writes the empty .mdb file. The same connection string is then
                // opened below, so the tables can be added through that connection.
                catalog.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + SharedUtility.GetDatabaseFullName());
            }

            Connection adodbConnection = new Connection();
            adodbConnection.Open("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + SharedUtility.GetDatabaseFullName(),
                "", "", -1);
            // ADO recordsets inherit the cursor location of their connection, so those opened by
            // GetRecordset use client-side cursors.
            adodbConnection.CursorLocation = CursorLocationEnum.adUseClient;

            if (null != catalog)
            {
                // Binding the catalog to the connection that is returned makes the table appends
                // below act on the same open file the caller receives.
                catalog.ActiveConnection = adodbConnection;

                // Create table account
                object[,] columnArray = new object[,] {
                    { "account_id", DataTypeEnum.adInteger },
                    { "account_name", DataTypeEnum.adVarWChar },
                    { "account_password", DataTypeEnum.adVarWChar },
                    { "save_password_flag", DataTypeEnum.adVarWChar },
                    { "pop3_address", DataTypeEnum.adVarWChar },
                    { "pop3_port", DataTypeEnum.adInteger },
                    { "pop3_ssl_flag", DataTypeEnum.adVarWChar },
                    { "smtp_address", DataTypeEnum.adVarWChar },
                    { "smtp_port", DataTypeEnum.adInteger },
                    { "smtp_ssl_flag", DataTypeEnum.adVarWChar },
                    { "current_flag", DataTypeEnum.adVarWChar } };

                Table tabAccount = new Table();
                tabAccount.Name = "account";
                // Each row of columnArray is a name and type pair, appended in array order with a
                // defined size of 0.
                for (int i = 0; i < columnArray.GetLength(0); ++i)
                    tabAccount.Columns.Append((string)columnArray[i, 0], (DataTypeEnum)columnArray[i, 1], 0);
                tabAccount.Keys.Append("PK_ACCOUNT", KeyTypeEnum.adKeyPrimary, "account_id", "", "");

                catalog.Tables.Append(tabAccount);

                object count;
                // The insert names no columns, so its eleven values map to the columns in
                // columnArray order. Reordering or adding account columns requires changing this
                // statement. It seeds one row with account_id 1 and current_flag 'Y'.
                adodbConnection.Execute(@"insert into account values (1, 'reporter@mailbox.example', " +
                        @"'<ACCOUNT_PASSWORD>', 'Y', 'pop.qq.com', 995, 'Y', 'smtp.qq.com', 25, 'Y', 'Y')",
                        out count);

                // Create table feedback_sheet
                columnArray = new object[,] {
                    { "sheet_id", DataTypeEnum.adInteger },
                    { "guid_string", DataTypeEnum.adVarWChar },
                    { "reply_count", DataTypeEnum.adInteger },
                    { "approval_status", DataTypeEnum.adVarWChar },
                    { "date_time_string", DataTypeEnum.adVarWChar },
                    { "sender_email", DataTypeEnum.adVarWChar },
                    { "receiver_email", DataTypeEnum.adVarWChar },
                    { "mail_subject", DataTypeEnum.adVarWChar },
                    { "mail_body", DataTypeEnum.adLongVarWChar },
                    { "sheet_xml_string", DataTypeEnum.adLongVarWChar },
                    { "sheet_name", DataTypeEnum.adVarWChar },
                    { "data_date_string", DataTypeEnum.adVarWChar },
                    { "begin_date_string", DataTypeEnum.adVarWChar }
                };

                Table tabFeedbackSheet = new Table();
                tabFeedbackSheet.Name = "feedbacksheet";
                for (int i = 0; i < columnArray.GetLength(0); ++i)
                {
                    tabFeedbackSheet.Columns.Append((string)columnArray[i, 0], (DataTypeEnum)columnArray[i, 1], 0);
                }
                tabFeedbackSheet.Keys.Append("PK_FEEDBACKSHEET", KeyTypeEnum.adKeyPrimary,
                    "sheet_id", "", "");

                catalog.Tables.Append(tabFeedbackSheet);

                // Create table feedback_task
                columnArray = new object[,] {
                    { "feedback_task_id", DataTypeEnum.adInteger },
                    { "sheet_id", DataTypeEnum.adInteger },
                    { "task_id", DataTypeEnum.adInteger },
                    { "task_code", DataTypeEnum.adVarWChar },
                    { "task_name", DataTypeEnum.adVarWChar },
                    { "task_type", DataTypeEnum.adVarWChar },
                    { "clndr_name", DataTypeEnum.adVarWChar },
                    { "proj_short_name", DataTypeEnum.adVarWChar },
                    { "proj_name", DataTypeEnum.adVarWChar },
                    { "wbs_short_name", DataTypeEnum.adVarWChar },
                    { "wbs_name", DataTypeEnum.adVarWChar },
                    { "target_start_string", DataTypeEnum.adVarWChar },
                    { "target_end_string", DataTypeEnum.adVarWChar },
                    { "act_start_string", DataTypeEnum.adVarWChar },
                    { "act_end_string", DataTypeEnum.adVarWChar },
                    { "complete_pct_string", DataTypeEnum.adVarWChar },
                    { "expect_end_string", DataTypeEnum.adVarWChar },
                    { "task_guid_string", DataTypeEnum.adVarWChar }
                };

                // Each feedbacktask row has its own key, feedback_task_id, and carries the
                // sheet_id of its sheet. Dates and the completion percent are held as text
                // columns.
                Table tabFeedbackTask = new Table();
                tabFeedbackTask.Name = "feedbacktask";
                for (int i = 0; i < columnArray.GetLength(0); ++i)
                    tabFeedbackTask.Columns.Append((string)columnArray[i, 0], (DataTypeEnum)columnArray[i, 1], 0);
                tabFeedbackTask.Keys.Append("PK_FEEDBACKTASK", KeyTypeEnum.adKeyPrimary,
                    "feedback_task_id", "", "");

                // Joins feedbacktask.sheet_id to feedbacksheet.sheet_id with cascading delete, so
                // removing a sheet row also removes its task rows. The related table is appended
                // to the catalog before this key's table.
                Key feedbackSheet_feedbackTask = new Key();
                feedbackSheet_feedbackTask.Name = "FK_FEEDBACKSHEET_FEEDBACKTASK";
                feedbackSheet_feedbackTask.Type = KeyTypeEnum.adKeyForeign;
                feedbackSheet_feedbackTask.RelatedTable = "feedbacksheet";
                feedbackSheet_feedbackTask.Columns.Append("sheet_id", DataTypeEnum.adVarWChar, 0);
                feedbackSheet_feedbackTask.Columns["sheet_id"].RelatedColumn = "sheet_id";
                feedbackSheet_feedbackTask.DeleteRule = RuleEnum.adRICascade;
                tabFeedbackTask.Keys.Append(feedbackSheet_feedbackTask, KeyTypeEnum.adKeyPrimary,
                    System.Reflection.Missing.Value, "", "");

                catalog.Tables.Append(tabFeedbackTask);
            }
            return adodbConnection;
        }
        /// <summary>
        /// Opens queryString on the given connection with unspecified cursor and lock types and
        /// options of -1. The recordset is returned still open, and closing it is left to the
        /// caller.
        /// </summary>
        public static ADODB.Recordset GetRecordset(string queryString, Connection adodbConnection)
        {
            ADODB.Recordset adodbRecordset = new ADODB.RecordsetClass();
            adodbRecordset.Open(queryString, adodbConnection, CursorTypeEnum.adOpenUnspecified,
                LockTypeEnum.adLockUnspecified, -1);
            return adodbRecordset;
        }
        /// <summary>
        /// Runs one statement in its own transaction. On any error it rolls back and the exception
        /// reaches the caller.
        /// </summary>
        public static void ExecuteQuery(string queryString, Connection adodbConnection)
        {
            try
            {
                adodbConnection.BeginTrans();

                object count;
                adodbConnection.Execute(queryString, out count);

                adodbConnection.CommitTrans();
            }
            catch
            {
                // Undoes whatever the statement changed before the original exception is rethrown
                // with its stack intact.
                adodbConnection.RollbackTrans();
                throw;
            }
        }
        /// <summary>
        /// Runs one statement whose ? marks take parameterValues in order. Errors reach the caller,
        /// which owns any transaction around it.
        /// </summary>
        public static void ExecuteCommand(string commandText, Connection adodbConnection, params object[] parameterValues)
        {
            Command adodbCommand = new Command();
            adodbCommand.ActiveConnection = adodbConnection;
            adodbCommand.CommandText = commandText;
            // Parameters bind by position. An int becomes adInteger, and every other value,
            // including null, is sent as adVarWChar with size -1. For example, the values ("Y", 5)
            // bind the first ? as text and the second as an integer. With no values, the text runs
            // without parameters.
            foreach (object value in parameterValues)
                adodbCommand.Parameters.Append(adodbCommand.CreateParameter("", value is int ? DataTypeEnum.adInteger : DataTypeEnum.adVarWChar,
                    ParameterDirectionEnum.adParamInput, -1, value));

            // Passing Missing.Value as the parameters argument makes Execute use the parameters
            // appended above. The options value of -1 leaves the command type unspecified.
            object count, parameters = System.Reflection.Missing.Value;
            adodbCommand.Execute(out count, ref parameters, -1);
        }
        /// <summary>
        /// The path is built from the working directory on the first call and then cached, so a
        /// later change of working directory does not move the database.
        /// </summary>
        private static string GetDatabaseFullName()
        {
            if (@"" == databaseFullName)
            {
                // Return database directory name
                databaseFullName = System.Environment.CurrentDirectory + @"\PowerReporter.mdb";
            }
            return databaseFullName;
        }
        private static string databaseFullName = @"";
        #endregion database

        #endregion function

        /// <summary>
        /// Starts as null and is set elsewhere. TreeViewFeedbackSheetNodeSorter dereferences it on
        /// every child comparison, so it must be assigned before such a tree sorts.
        /// </summary>
        public static FeedbackInfo feedbackInfo = null;
    }
}
