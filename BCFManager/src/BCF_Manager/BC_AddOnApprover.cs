/*
 * Holds two flags, selected and approved, which the constructor sets together and which can each
 * be read and changed through their properties.
 */
namespace BCF_Manager
{
    class BC_AddOnApprover
    {
        private bool m_bSelected;

        public bool Selected
        {
            get { return m_bSelected; }
            set { m_bSelected = value; }
        }

        private bool m_bApproved;

        public bool Approved
        {
            get { return m_bApproved; }
            set { m_bApproved = value; }
        }

        public BC_AddOnApprover(bool bSelected, bool bApproved)
        {
            m_bSelected = bSelected;
            m_bApproved = bApproved;
        }
    }
}
