/*
 * Result of an issue filter action: a success flag that starts false and a string-to-string map
 * for failed parameters that starts empty.
 */
using System.Collections.Generic;

namespace IfcViewer
{
    public class FilterIssuesActionOutputManaged
    {
        public bool success;
        public Dictionary<string, string> failedActionParameters;

        public FilterIssuesActionOutputManaged()
        {
            this.success = false;
            this.failedActionParameters = new Dictionary<string, string>();
        }
    };
}
