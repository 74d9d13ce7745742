/*
 * Holds one comment record as plain fields behind get/set properties, with no validation or logic;
 * each value is stored exactly as assigned and read back unchanged.
 */
using System;

namespace Jalriren.Utility
{
    public class Comment
    {
        private int _ID;
        private string _IDCustomer;
        private string _IDEditor;
        private string _Body;
        private int _IDParent;
        private int _Approved;
        private DateTime _Created;
        private DateTime _LastUpdate;
        private string _Path;

        /// <summary>
        /// Depth is a public field, not a property, so reflection or binding that reads only
        /// properties will not see it; it starts at 0.
        /// </summary>
        public int Depth;

        public int ID { get { return _ID; } set { _ID = value; } }
        public string IDCustomer { get { return _IDCustomer; } set { _IDCustomer = value; } }
        public string IDEditor { get { return _IDEditor; } set { _IDEditor = value; } }
        public string Body { get { return _Body; } set { _Body = value; } }
        public int IDParent { get { return _IDParent; } set { _IDParent = value; } }
        public int Approved { get { return _Approved; } set { _Approved = value; } }
        public DateTime Created { get { return _Created; } set { _Created = value; } }
        public DateTime LastUpdate { get { return _LastUpdate; } set { _LastUpdate = value; } }
        public string Path { get { return _Path; } set { _Path = value; } }

    }
}
