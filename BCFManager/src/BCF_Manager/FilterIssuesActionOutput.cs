/*
 * Result holder: a success flag plus a dictionary, created empty, for parameters of failed
 * actions.
 */
using System.Collections.Generic;
using System.Windows.Forms;


namespace BCF_Manager
{
  public class FilterIssuesActionOutput
  {
    public FilterIssuesActionOutput()
    {
    }
    public bool success;
    public Dictionary<string, string> failedActionParameters = new Dictionary<string, string>();
  }
}
