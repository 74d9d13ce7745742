/*
 * Holds one customer's account, contact and profile data as private fields exposed through plain
 * get/set properties, with no checks or derived values; each setter stores its argument as given.
 */
using System.Collections.Generic;

namespace Jalriren.Utility
{
    public class Customer
    {
        /// <summary>
        /// Unlike the int IDs in Comment and News, the customer identifier is a string, the same
        /// type as Comment.IDCustomer and User.IDCustomer.
        /// </summary>
        private string _ID;
        private int _IDTitle;
        private string _UserName;
        private string _FirstName;
        private string _LastName;
        private string _MiddleName;
        private string _Email1;
        private string _Email2;
        private string _PhoneDayTime;
        private string _PhoneAfterHours;
        private string _PhoneMobile;
        private string _Password;
        /// <summary>
        /// These int fields, like _Licensed below, start at 0 when not assigned; the class attaches
        /// no meaning to any particular value.
        /// </summary>
        private int _RecieveNotifications;
        private int _ThirdParty;
        /// <summary>
        /// Age and DateOfBirth are stored independently, and DateOfBirth is a string, so setting
        /// one does not update or check the other.
        /// </summary>
        private int _Age;
        private string _DateOfBirth;
        private int _Gender;
        private int _Active;
        private int _Pro;
        private PlayerStatus _IDStatus;
        /// <summary>
        /// Null until assigned, so callers must set or check it before enumerating games.
        /// </summary>
        private List<Game> _Games;
        private string _Photo;
        private string _AttachmentFile;
        /// <summary>
        /// The two fb fields are independent strings; nothing here requires both to be set
        /// together.
        /// </summary>
        private string _fbUserID;
        private string _fbKey;
        private int _Licensed;

        public string ID { get { return _ID; } set { _ID = value; } }
        public int IDTitle { get { return _IDTitle; } set { _IDTitle = value; } }
        public string UserName { get { return _UserName; } set { _UserName = value; } }
        public string FirstName { get { return _FirstName; } set { _FirstName = value; } }
        public string LastName { get { return _LastName; } set { _LastName = value; } }
        public string MiddleName { get { return _MiddleName; } set { _MiddleName = value; } }
        public string Email1 { get { return _Email1; } set { _Email1 = value; } }
        public string Email2 { get { return _Email2; } set { _Email2 = value; } }
        public string PhoneDayTime { get { return _PhoneDayTime; } set { _PhoneDayTime = value; } }
        public string PhoneAfterHours { get { return _PhoneAfterHours; } set { _PhoneAfterHours = value; } }
        public string PhoneMobile { get { return _PhoneMobile; } set { _PhoneMobile = value; } }
        public string Password { get { return _Password; } set { _Password = value; } }  
        public int RecieveNotifications { get { return _RecieveNotifications; } set { _RecieveNotifications = value; } }
        public int ThirdParty { get { return _ThirdParty; } set { _ThirdParty = value; } }
        public int Age { get { return _Age; } set { _Age = value; } }
        public string DateOfBirth { get { return _DateOfBirth; } set { _DateOfBirth = value; } }
        public int Gender { get { return _Gender; } set { _Gender = value; } }
        public int Active { get { return _Active; } set { _Active = value; } }
        public int Pro { get { return _Pro; } set { _Pro = value; } }
        /// <summary>
        /// Takes the same PlayerStatus type that MembershipStatus.ID and User.IDStatus use, so a
        /// customer's status can be matched against those records.
        /// </summary>
        public PlayerStatus IDStatus { get { return _IDStatus; } set { _IDStatus = value; } }
        public List<Game> Games { get { return _Games; } set { _Games = value; } }
        public string Photo { get { return _Photo; } set { _Photo = value; } }
        public string AttachmentFile { get { return _AttachmentFile; } set { _AttachmentFile = value; } }
        public string fbUserID { get { return _fbUserID; } set { _fbUserID = value; } }
        public string fbKey { get { return _fbKey; } set { _fbKey = value; } }
        public int Licensed { get { return _Licensed; } set { _Licensed = value; } }
    }
}
