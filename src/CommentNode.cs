/*
 * Models one node of a comment tree, holding its identifiers and display data plus public links to
 * a parent and to its children.
 */
using System;
using System.Collections.Generic;

namespace Jalriren.Utility
{
    public class CommentNode
    {

        private string _name;
        private bool _show;
        private int _ID;
        private int _IDParent;
        private int _Depth;
        private string _Path;
        private DateTime _LastUpdate;
        private string _SubmittedBy;

        public string name { get { return _name; } set { _name = value; } }
        /// <summary>
        /// Starts as null, so the list must be created before any child is added.
        /// </summary>
        public List<CommentNode> nodes;
        /// <summary>
        /// Null for a node with no assigned parent; nothing here keeps it in step with IDParent.
        /// </summary>
        public CommentNode parent;
        public bool show { get { return _show; } set { _show = value; } }
        public int ID { get { return _ID; } set { _ID = value; } }
        public int IDParent { get { return _IDParent; } set { _IDParent = value; } }
        public int Depth { get { return _Depth; } set { _Depth = value; } }
        public string Path { get { return _Path; } set { _Path = value; } }
        public DateTime LastUpdate { get { return _LastUpdate; } set { _LastUpdate = value; } }
        public string SubmittedBy { get { return _SubmittedBy; } set { _SubmittedBy = value; } }
    }
}
