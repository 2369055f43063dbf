/*
 * Plain filter settings with no logic: flags choose which issue states to show or hide, and
 * strings name field values to match; all stay false or null unless set.
 */
using System.Windows.Forms;


namespace BCF_Manager
{
  public class FilterIssuesActionInput
  {
    public FilterIssuesActionInput()
    {
    }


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
    public string approval;
    public string priority;
    public string deadline;
  }
}
