/*
 * Carries a numeric ID with two strings, Description and Result, through plain get/set properties
 * and no further logic.
 */
namespace Jalriren.Utility
{
    public class Status
    {
        private int _ID;
        private string _Description;
        private string _Result;

        public int ID { get { return _ID; } set { _ID = value; } }
        public string Description { get { return _Description; } set { _Description = value; } }
        public string Result { get { return _Result; } set { _Result = value; } }
    }
}
