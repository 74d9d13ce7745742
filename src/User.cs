/*
 * Holds a signed-in user's device, session and preference data as private fields behind plain
 * get/set properties, with no validation and no link kept between the fields.
 */
using System.Collections.Generic;

namespace Jalriren.Utility
{
    public class User
    {
        /// <summary>
        /// A string, the same type as Customer.ID and Comment.IDCustomer.
        /// </summary>
        private string _IDCustomer;
        private string _IDDevice;
        /// <summary>
        /// Kept as an opaque string; nothing here checks or expires it.
        /// </summary>
        private string _ServiceToken;
        private string _UserName;
        private string _eMail;
        private string _UDID;
        private string _DeviceOS;
        private string _DeviceDescription;
        private string _DeviceKey;
        private string _FullName;
        private string _Photo;
        /// <summary>
        /// The int settings through _TotalScore start at 0 when not assigned; the class does not
        /// restrict them to flag values or to any range.
        /// </summary>
        private int _SoundsOn;
        private int _MuteAll;
        private int _StartScreen;
        private int _KeepMeLoggedin;
        private int _TotalScore;
        /// <summary>
        /// Uses the same PlayerStatus type as Customer.IDStatus; this class does not copy or sync
        /// it from any Customer.
        /// </summary>
        private PlayerStatus _IDStatus;
        /// <summary>
        /// Null until assigned, so it must be created or checked before local games are read or
        /// added.
        /// </summary>
        private List<LocalGame> _LocalGames;

        public string IDCustomer { get { return _IDCustomer; } set { _IDCustomer = value; } }
        public string IDDevice { get { return _IDDevice; } set { _IDDevice = value; } }
        public string ServiceToken { get { return _ServiceToken; } set { _ServiceToken = value; } }
        public string UserName { get { return _UserName; } set { _UserName = value; } }
        public string eMail { get { return _eMail; } set { _eMail = value; } }
        public string UDID { get { return _UDID; } set { _UDID = value; } }
        public string DeviceOS { get { return _DeviceOS; } set { _DeviceOS = value; } }
        public string DeviceDescription { get { return _DeviceDescription; } set { _DeviceDescription = value; } }
        public string DeviceKey { get { return _DeviceKey; } set { _DeviceKey = value; } }
        public string FullName { get { return _FullName; } set { _FullName = value; } }
        public string Photo { get { return _Photo; } set { _Photo = value; } }
        public int SoundsOn { get { return _SoundsOn; } set { _SoundsOn = value; } }
        public int MuteAll { get { return _MuteAll; } set { _MuteAll = value; } }
        public int StartScreen { get { return _StartScreen; } set { _StartScreen = value; } }
        public int KeepMeLoggedin { get { return _KeepMeLoggedin; } set { _KeepMeLoggedin = value; } }
        public int TotalScore { get { return _TotalScore; } set { _TotalScore = value; } }
        public PlayerStatus IDStatus { get { return _IDStatus; } set { _IDStatus = value; } }
        public List<LocalGame> LocalGames { get { return _LocalGames; } set { _LocalGames = value; } }

    }
}
