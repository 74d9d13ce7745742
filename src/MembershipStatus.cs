/*
 * Pairs a PlayerStatus value with a description and an integer Limit, with no logic beyond get/set
 * properties.
 */
namespace Jalriren.Utility
{
    public class MembershipStatus
    {
        private PlayerStatus _ID;
        private string _Description;
        private int _Limit;

        public PlayerStatus ID { get { return _ID; } set { _ID = value; } }
        public string Description { get { return _Description; } set { _Description = value; } }
        public int Limit { get { return _Limit; } set { _Limit = value; } }

    }
}
