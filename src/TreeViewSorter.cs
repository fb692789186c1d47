/*
 * Supplies IComparer orderings for TreeView node sorting. Root nodes sort by Name in descending
 * order, task children by the task_code in their Tag, and feedback sheet children by the latest
 * sheet_id recorded for them in SharedUtility.feedbackInfo.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using System.Collections.Generic;

namespace PowerPMReporter
{
    public class TreeViewTaskNodeSorter : IComparer
    {
        /// <summary>
        /// Only x's level is checked, because the TreeView compares siblings. For names "A" and
        /// "B", Compare("B", "A") &gt; 0, so "B" comes first.
        /// </summary>
        public int Compare(Object x, Object y)
        {
            // A missing Tag, a missing task_code key or any other exception counts as equal, which
            // leaves those nodes in no set relative order.
            try
            {
                TreeNode x1 = x as TreeNode;
                TreeNode y1 = y as TreeNode;

                // Top-level nodes
                if (0 == x1.Level)
                    return string.Compare(y1.Name, x1.Name);

                if (null == x1.Tag || null == y1.Tag)
                    return 0;

                Dictionary<string, object> dictionary1 = x1.Tag as Dictionary<string, object>;
                string taskCode1 = Convert.ToString(dictionary1["task_code"]);

                Dictionary<string, object> dictionary2 = y1.Tag as Dictionary<string, object>;
                string taskCode2 = Convert.ToString(dictionary2["task_code"]);

                return string.Compare(taskCode1, taskCode2);
            }
            catch
            {
                return 0;
            }
        }
    }
    public class TreeViewFeedbackSheetNodeSorter : IComparer
    {
        public int Compare(Object x, Object y)
        {
            TreeNode x1 = x as TreeNode;
            TreeNode y1 = y as TreeNode;

            // Top-level nodes
            if (0 == x1.Level)
                return string.Compare(y1.Name, x1.Name);

            // SortedList keeps its keys in ascending order, so the last value is the entry with
            // the largest key. With sheet_ids 7 and 3 the result is 4, which places 3 first. A
            // name missing from the dictionary throws, since nothing here catches it.
            SortedList<int, Dictionary<string, object>> sortedList1 = SharedUtility.feedbackInfo.feedbackSheetDictionary[x1.Name];
            int sheetID1 = Convert.ToInt32(sortedList1.Values[sortedList1.Count - 1]["sheet_id"]);

            SortedList<int, Dictionary<string, object>> sortedList2 = SharedUtility.feedbackInfo.feedbackSheetDictionary[y1.Name];
            int sheetID2 = Convert.ToInt32(sortedList2.Values[sortedList2.Count - 1]["sheet_id"]);

            return sheetID1 - sheetID2;
        }
    }
}
