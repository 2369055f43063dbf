/*
 * Holds the criteria of an issue filter as public fields: five boolean switches and ten string
 * criteria. No defaults are set, so the strings start as null and the flags as false.
 */
namespace IfcViewer
{
    public class FilterIssuesActionInputManaged
    {
        public bool hide_invisible;
        public bool show_active;
        public bool show_resolved;
        public bool show_closed;
        public bool show_to_approve;
        public string milestone;
        public string label;
        public string area;
        public string type;
        public string custom1;
        public string custom2;
        public string assigned_to;
        public string created_by;
        public string priority;
        public string deadline;
    };
}
