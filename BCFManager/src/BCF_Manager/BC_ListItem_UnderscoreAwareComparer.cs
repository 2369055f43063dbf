/*
 * Orders BC_ListItem entries by label with StringHelpersW.CompareUnderscoreAwareCI.
 */
using System.Collections.Generic;
using Privivex.CollabWebUtils.Bcf;

namespace BCF_Manager
{
    class BC_ListItem_UnderscoreAwareComparer : IComparer<BC_ListItem>
    {
        public int Compare(BC_ListItem x, BC_ListItem y)
        {
            // A null item or a null label compares as an empty string.
            return StringHelpersW.CompareUnderscoreAwareCI(x?.Label ?? string.Empty, y?.Label ?? string.Empty);
        }
    }
}
