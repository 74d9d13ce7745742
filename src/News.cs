/*
 * Holds one news item as private fields behind plain get/set properties, much like Comment but
 * tied to a news category instead of a parent comment.
 */
using System;

namespace Jalriren.Utility
{
    public class News
    {
        private int _ID;
        private int _IDNewsCategory;
        private string _IDEditor;
        private string _Title;
        private string _Body;
        private string _Photo;
        /// <summary>
        /// Created and LastUpdate are set only by callers and default to DateTime.MinValue; nothing
        /// keeps LastUpdate at or after Created.
        /// </summary>
        private DateTime _Created;
        private DateTime _LastUpdate;

        public int ID { get { return _ID; } set { _ID = value; } }
        public int IDNewsCategory { get { return _IDNewsCategory; } set { _IDNewsCategory = value; } }
        public string IDEditor { get { return _IDEditor; } set { _IDEditor = value; } }
        public string Title { get { return _Title; } set { _Title = value; } }
        public string Body { get { return _Body; } set { _Body = value; } }
        public string Photo { get { return _Photo; } set { _Photo = value; } }
        public DateTime Created { get { return _Created; } set { _Created = value; } }
        public DateTime LastUpdate { get { return _LastUpdate; } set { _LastUpdate = value; } }

    }
}
