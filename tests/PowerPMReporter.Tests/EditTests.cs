/*
 * Drives FormReporter's task editor as a user would. Tests set picker values or TextBox text, then
 * run the form's private Leave and KeyDown handlers through Call. They check the rules applied on
 * leaving a field, which tree group each task moves to, and that edits persist across a restart.
 * They also check that pickers whose format alone changes are repainted.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using InterProjectShared;
using Xunit;

namespace PowerPMReporter.Tests
{
	public class EditTests : ProgramTest
	{
		/// <summary>
		/// Selects the sample sheet by SheetGuid under the given group node; the caller owns and
		/// disposes the returned form.
		/// </summary>
		private static FormReporter StartAndSelectSheet(string groupName)
		{
			FormReporter form = new FormReporter();
			form.Show();
			TreeView treeViewFeedbackSheet = Find<TreeView>(form, "treeViewFeedbackSheet");
			treeViewFeedbackSheet.SelectedNode = treeViewFeedbackSheet.Nodes[groupName].Nodes[SheetGuid];
			return form;
		}
		private static void Leave(FormReporter form, Control control)
		{
			// Handlers are found by the control's name plus "_Leave", so renaming a control means
			// renaming its handler.
			Call(form, control.Name + "_Leave", control, EventArgs.Empty);
		}
		private static void OpenCalendar(DateTimePicker picker)
		{
			// OnDropDown is protected, so reflection raises DropDown as opening the calendar
			// would.
			picker.GetType().GetMethod("OnDropDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(picker, new object[] { EventArgs.Empty });
		}
		private static void PickDate(FormReporter form, DateTimePicker picker, int day)
		{
			// Opens the calendar before setting the value and commits with Leave, matching the
			// order a user's pick follows; every date falls in December 2026.
			OpenCalendar(picker);
			picker.Value = new DateTime(2026, 12, day);
			Leave(form, picker);
		}

		[Fact]
		public void BrowseAndEditFollowTheRulesAndSaveEachValue()
		{
			SaveSampleSheet(new FeedbackInfo(), 0, "S_SENT");
			using (FormReporter form = StartAndSelectSheet("NodeRequired"))
			{
				TreeView treeViewTask = Find<TreeView>(form, "treeViewTask");
				Assert.Equal(new[] { "101", "102" }, ChildNames(treeViewTask.Nodes["NodeTodo"])); // by task code: A1010, A1020
				Assert.Equal(new[] { "103" }, ChildNames(treeViewTask.Nodes["NodeDone"]));
				treeViewTask.SelectedNode = treeViewTask.Nodes["NodeTodo"].Nodes["101"];
				Assert.Equal("基础开挖", Find<TextBox>(form, "textBoxTaskName").Text);
				DateTimePicker actualStart = Find<DateTimePicker>(form, "dateTimePickerActualStart");
				DateTimePicker actualEnd = Find<DateTimePicker>(form, "dateTimePickerActualEnd");
				DateTimePicker expectEnd = Find<DateTimePicker>(form, "dateTimePickerExpectEnd");
				TextBox completePercentage = Find<TextBox>(form, "textBoxCompletePercentage");
				Assert.True(actualStart.Enabled);

				PickDate(form, actualStart, 3);
				// Each pair is typed text then shown text. 49.5 rounds to 50%, "abc" keeps the
				// previous 50%, 150 is capped at 100%, empty becomes 0%, and 40 becomes 40%.
				foreach (string[] typedShown in new[] { new[] { "49.5", "50%" }, new[] { "abc", "50%" }, new[] { "150 %", "100%" }, new[] { "", "0%" }, new[] { "40", "40%" } })
				{
					completePercentage.Text = typedShown[0];
					Leave(form, completePercentage);
					Assert.Equal(typedShown[1], completePercentage.Text);
				}
				// An expected finish before the actual start (the 1st against the 3rd) is pulled
				// up to the start, and the stored string follows.
				PickDate(form, expectEnd, 1); // earlier than the actual start
				Assert.Equal(new DateTime(2026, 12, 3), expectEnd.Value.Date);
				Dictionary<string, object> task = (Dictionary<string, object>)treeViewTask.SelectedNode.Tag;
				Assert.Equal(new object[] { "2026-12-03", "", "40%", "2026-12-03" }, new[] { task["act_start_string"], task["act_end_string"], task["complete_pct_string"], task["expect_end_string"] });

				// Back empties the picker; an emptied picker shows CustomFormat " ".
				Call(form, "dateTimePickerActualStart_KeyDown", actualStart, new KeyEventArgs(Keys.Back));
				Leave(form, actualStart); // a blank start blanks what depends on it
				Assert.Equal(new[] { " ", "0%", " " }, new[] { actualEnd.CustomFormat, completePercentage.Text, expectEnd.CustomFormat });
				PickDate(form, actualStart, 3);
				// Setting an actual finish marks the task 100% complete.
				PickDate(form, actualEnd, 9);
				Assert.Equal("100%", completePercentage.Text);

				treeViewTask.SelectedNode = treeViewTask.Nodes["NodeTodo"].Nodes["102"]; // a milestone
				// For a milestone, a start date sets the finish to the same day and 100% and
				// blanks the expected finish.
				PickDate(form, actualStart, 12);
				Assert.Equal(new DateTime(2026, 12, 12), actualEnd.Value.Date);
				Assert.Equal(new[] { "yyyy-MM-dd", "100%", " " }, new[] { actualEnd.CustomFormat, completePercentage.Text, expectEnd.CustomFormat });
				Call(form, "dateTimePickerActualEnd_KeyDown", actualEnd, new KeyEventArgs(Keys.Delete));
				Leave(form, actualEnd); // a milestone without finish has not started
				Assert.Equal(new[] { " ", "0%" }, new[] { actualStart.CustomFormat, completePercentage.Text });
				PickDate(form, actualEnd, 12);
			}
			using (FormReporter form = StartAndSelectSheet("NodeRequired")) // the edits outlive a restart
			{
				TreeView treeViewTask = Find<TreeView>(form, "treeViewTask");
				// Both edited tasks now have a finish, so they moved to NodeDone and sort among
				// 103 by task code.
				Assert.Equal(new[] { "103", "101", "102" }, ChildNames(treeViewTask.Nodes["NodeDone"])); // by task code
				Dictionary<string, object> task = (Dictionary<string, object>)treeViewTask.Nodes["NodeDone"].Nodes["101"].Tag;
				Assert.Equal(new object[] { "2026-12-03", "2026-12-09", "100%" }, new[] { task["act_start_string"], task["act_end_string"], task["complete_pct_string"] });
				task = (Dictionary<string, object>)treeViewTask.Nodes["NodeDone"].Nodes["102"].Tag;
				Assert.Equal(new object[] { "2026-12-12", "2026-12-12", "100%", "" }, new[] { task["act_start_string"], task["act_end_string"], task["complete_pct_string"], task["expect_end_string"] });
			}
		}

		[Fact]
		public void APickerWhoseFormatAloneChangesIsRedrawn() // Mono repaints a picker on a new Value only
		{
			SaveSampleSheet(new FeedbackInfo(), 0, "S_SENT");
			using (FormReporter form = StartAndSelectSheet("NodeRequired"))
			{
				TreeView treeViewTask = Find<TreeView>(form, "treeViewTask");
				treeViewTask.SelectedNode = treeViewTask.Nodes["NodeTodo"].Nodes["101"];
				DateTimePicker actualStart = Find<DateTimePicker>(form, "dateTimePickerActualStart");
				List<string> redrawn = new List<string>();
				// Invalidated records each picker that asks for a repaint, which is what each step
				// below asserts.
				foreach (string name in new[] { "dateTimePickerActualStart", "dateTimePickerActualEnd", "dateTimePickerExpectEnd" })
					Find<DateTimePicker>(form, name).Invalidated += (s, e) => redrawn.Add(((Control)s).Name);

				OpenCalendar(actualStart); // on the date it holds
				Assert.Contains("dateTimePickerActualStart", redrawn);
				redrawn.Clear();
				Call(form, "dateTimePickerActualStart_KeyDown", actualStart, new KeyEventArgs(Keys.Back));
				Assert.Contains("dateTimePickerActualStart", redrawn);
				redrawn.Clear();
				Leave(form, actualStart); // blanks the finish and the expected finish
				Assert.Contains("dateTimePickerActualEnd", redrawn);
				Assert.Contains("dateTimePickerExpectEnd", redrawn);
			}
		}
	}
}
