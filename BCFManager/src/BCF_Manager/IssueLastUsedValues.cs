/*
 * Public mutable record of issue field values, holding priority, visibility, type, area, labels,
 * custom fields, milestone, collaborator, author, deadline, approvers, title, description and two
 * conflict-name flags, plus a HasData flag. Reset returns every field, both lists and the flag to
 * the same values their initializers give.
 */
using System.Collections.Generic;

namespace BCF_Manager
{
    public class IssueLastUsedValues
    {
        public uint uiPriority = 0;												///< priority
        public uint uiVisibility = 0;											// visibility
        public int iType = 0;													///< type
        public int iArea = 0;													///< area
        public List<uint> aLabels = new List<uint>();							///< list of label indexes
        public int iCustomField1 = 0;											///< custom field 1
        public int iCustomField2 = 0;											///< custom field 2
        public string sCustomField3 = "";										///< custom field 3
        public string sCustomField4 = "";											///< custom field 4
        public uint uiMilestone = 0;											///< milestone
        public uint uiUserIndex = 0;											///< collaborator
        public string sUser = "";												// author user guid
        public uint uiDeadline = 0;												///< deadline in seconds since 1970-01-01T00:00:00
        public List<uint> aApprovers = new List<uint>();						///< List of Approvers
        public string sTitle = "";												///< Title
        public string sDescription = "";                                        ///< Description
        public bool bAddConflictRuleName = false;
        public bool bAddConflictResultName = false;

        /// <summary>
        /// Nothing in this class sets HasData to true. Setting it is left to callers, and Reset
        /// puts it back to false.
        /// </summary>
        public bool HasData = false;
        public void Reset()
        {
            uiPriority = 0;
            uiVisibility = 0;
            iType = 0;
            iArea = 0;
            iCustomField1 = 0;
            iCustomField2 = 0;
            sCustomField3 = "";
            sCustomField4 = "";
            uiMilestone = 0;
            uiUserIndex = 0;
            sUser = "";
            uiDeadline = 0;
            sTitle = "";
			sDescription = "";
			bAddConflictRuleName = false;
            bAddConflictResultName = false;
            // The lists are emptied in place rather than replaced. Any code holding a reference to
            // aLabels or aApprovers therefore sees the cleared content.
            aLabels.Clear();
            aApprovers.Clear();
            HasData = false;
        }
    }
}
