/*
 * Pairs a list of Badge objects with a Status as plain settable properties, and both stay null
 * until assigned.
 */
using System.Collections.Generic;

namespace Jalriren.Utility
{
    public class BadgeResponse
    {
        private List<Badge> m_Badges;
        public List<Badge> Badges
        {
            get { return m_Badges; }
            set { m_Badges = value; }
        }

        private Status m_Status;
        public Status Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }

    }
}
