/*
 * Describes one puzzle tile as plain settable state: the identifier and grid coordinates where it
 * belongs, the identifier and coordinates where it sits now, its image, and three flags. No member
 * checks or links these values, so any code that moves tiles must keep the current and correct
 * values, and the flags, consistent itself.
 */
using System.Drawing;

namespace Jalriren.Utility
{
    public class PuzzleTile
    {
        /// <summary>
        /// A tile whose IDCurrent equals IDCorrect, and whose Current coordinates match its Correct
        /// ones, sits where it belongs.
        /// </summary>
        private int m_IDCorrect;
        public int IDCorrect
        {
            get { return m_IDCorrect; }
            set { m_IDCorrect = value; }
        }

        private int m_IDCurrent;
        public int IDCurrent
        {
            get { return m_IDCurrent; }
            set { m_IDCurrent = value; }
        }

        private int m_CorrectX;
        public int CorrectX
        {
            get { return m_CorrectX; }
            set { m_CorrectX = value; }
        }

        private int m_CorrectY;
        public int CorrectY
        {
            get { return m_CorrectY; }
            set { m_CorrectY = value; }
        }

        private int m_CurrentX;
        public int CurrentX
        {
            get { return m_CurrentX; }
            set { m_CurrentX = value; }
        }

        private int m_CurrentY;
        public int CurrentY
        {
            get { return m_CurrentY; }
            set { m_CurrentY = value; }
        }

        private System.Drawing.Image m_Picture;
        public System.Drawing.Image Picture
        {
            get { return m_Picture; }
            set { m_Picture = value; }
        }

        /// <summary>
        /// Movable, Empty and Path are independent booleans, and setting one never changes another.
        /// </summary>
        private bool m_Movable;
        public bool Movable
        {
            get { return m_Movable; }
            set { m_Movable = value; }
        }

        private bool m_Empty;
        public bool Empty
        {
            get { return m_Empty; }
            set { m_Empty = value; }
        }

        private bool m_Path;
        public bool Path
        {
            get { return m_Path; }
            set { m_Path = value; }
        }
    }
}
