/*
 * Wraps a remote JSON service and a few machine-level helpers for a game client, and defines the
 * enums they and their callers share. Each request URL is ConfigurationReader.ServiceAddress plus
 * a path. Authenticated calls add a Basic header built from GetID(user, deviceType) and the user's
 * ServiceToken. Bodies and replies go through JavaScriptSerializer, and replies usually become a
 * Status. Most calls catch every exception and return a Status whose ID is Error, but
 * GetSomethingString and DownloadPhoto let exceptions reach the caller. Device logins send
 * Encrypt(GetUDID()) as their key, which ties the TripleDES helpers to the C: volume serial.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

using System.Management;

using System.Net;

using System.Security.Cryptography;
using System.Web.Script.Serialization;

using System.Dynamic;


namespace Jalriren.Utility
{
    #region "enums"
    
    public enum ActionType
    {
        New = 0,
        Update = 1,
        Delete = 2
    }

    /// <summary>
    /// The values are dots per inch, so 120 and 144 correspond to 125% and 150% of the 96 DPI
    /// baseline.
    /// </summary>
    public enum ScreenDpi
    {
        Normal = 96,
        Larger = 120,
        Large = 144
    }

    public enum Gender
    {
        Male = 0,
        Female = 1
    }

    /// <summary>
    /// Start codes run 1 to 12. Each expert code is its start code plus 1000, so MemoryStart 1
    /// pairs with MemoryExpert 1001. Bundle codes begin at 10001. UpdateGame sends the numeric
    /// value, so renumbering a member changes what is sent.
    /// </summary>
    public enum GameCode
    {

        MemoryStart = 1,
        GlimpseStart = 2,
        MindStart = 3,
        SoundStart = 4,
        ShuffleStart = 5,
        SolverStart = 6,
        BrainStart = 7,
        NumbersStart = 8,
        FlowStart = 9,
        CompleteStart = 10,
        RemoveStart = 11,
        LocateStart = 12,

        MemoryExpert = 1001,
        GlimpseExpert = 1002,
        MindExpert = 1003,
        SoundExpert = 1004,
        ShuffleExpert = 1005,
        SolverExpert = 1006,
        BrainExpert = 1007,
        NumbersExpert = 1008,
        FlowExpert = 1009,
        CompleteExpert = 1010,
        RemoveExpert = 1011,
        LocateExpert = 1012,

        BundleStart = 10001,
        BundleExpert = 10002,
        BundlePro = 10003,

    }

    public enum MenuAction
    {
        Exit = 0,
        New = 1,
        Solution = 2,
        Scores = 3,
        Logout = 4
    }

    /// <summary>
    /// Numbering starts at 1, so default(HeaderAction), which is 0, matches no named member.
    /// SubmenuAction and PlayerStatus follow the same rule.
    /// </summary>
    public enum HeaderAction
    {
        Dashboard = 1,
        Achivements = 2,
        Community = 3,
        Arena = 4
    }

    public enum SubmenuAction
    {
        ThisGame=1,
        Profile=2,
        Games=3,
        Awards=4,
        Badges=5,
        Statistics=6,
        News=7,
        Reviews=8,
        Friends=9,
        Torunaments=10,
        Challenges=11,
        Trophies=12
    }


    public enum PlayerStatus
    {
        Unregistered=1,
        Member = 2,
        Expert = 3,
        Master = 4,
        Legend = 5
    }

    public enum UriType
    {
        Web=0,
        Device = 1
    }

    public enum PeggedPuzzleType
    {
        Cross=1,
        Ball=2,
        Dart=3,
        Diamond=4,
        DiamondSmall=5,
        DoubleArrow=6,
        Firepalce=7,
        Plus=8,
        Pyramid=9,
        SmallBoat=10,
        Snowflake=11,
        Solitaire=12,
        Spikes=13,
        Tower=14,
        Xmas=15
    }


    /// <summary>
    /// This enum and PeggedPuzzleTypeStart are subsets of PeggedPuzzleType, each renumbered from 1.
    /// Diamond is 4 in PeggedPuzzleType but 1 here, so convert between these enums by name, not by
    /// casting the integer.
    /// </summary>
    public enum PeggedPuzzleTypeExpert
    {
        Diamond=1,
        DoubleArrow=2,
        Snowflake=3,
        Solitaire=4,
        Spikes=5,
        Tower=6,
        Xmas=7
    }

    public enum PeggedPuzzleTypeStart
    {
        Cross=1,
        Ball=2,
        Dart=3,
        DiamondSmall=4,
        Firepalce=5,
        Plus=6,
        Pyramid=7,
        SmallBoat=8,
    }

    /// <summary>
    /// The values are not contiguous, so casting an arbitrary Status.ID to this enum can yield an
    /// unnamed value. Error = 0 is what the local catch blocks write.
    /// </summary>
    public enum StatusCode
    {
        Error = 0,
        Success = 1,
        UnsuccessfulAuthentication = 2,
        DataNotFoundInDatabase = 3,
        ChangeNotAllowed = 4,
        InsufficientFunds = 5,
        CustomerInactive = 6,
        CustomerUnderAge = 7,
        CustomerNotConfirmed = 8,
        EmailAlreadyInDatabase = 9,
        DeviceNotRegisteredForTheCustomer = 10,
        DeviceAlreadyRegisteredForTheCustomer = 11,
        UnlicensedUser = 12,
        TokenExpired=89,
        NewBadges = 101,
        Unauthorized = 401,
        RegisteredUserAuthenticationRequired = 402,
        UnregisteredUserAuthenticationRequired = 403,
        FacebookUserVerificationFailed = 410

    }

    #endregion "enums"

    public class Util
    {
        #region "animation"
        /// <summary>
        /// These flags are combined with bitwise OR and passed as the flags argument of
        /// AnimateMenu. For example, AW_SLIDE | AW_HOR_POSITIVE is 0x40001, which slides left to
        /// right, and adding AW_HIDE hides the window instead of showing it.
        /// </summary>
        public const int AW_SLIDE = 0x40000;
        public const int AW_HOR_POSITIVE = 0x00000001;
        public const int AW_HOR_NEGATIVE = 0x00000002;
        public const int AW_VER_POSITIVE = 0x00000004;
        public const int AW_VER_NEGATIVE = 0x00000008;
        public const int AW_CENTER = 0x00000010;
        public const int AW_BLEND = 0x00080000;
        public const int AW_HIDE = 0x00010000;
        public const int AW_ACTIVATE = 0x00020000;

        /// <summary>
        /// This is a public P/Invoke to the Windows system-parameters call. Its string lpvParam
        /// fits SPI_SETDESKWALLPAPER, where the string is a file path, and fuWinIni takes the SPIF_
        /// flags below, OR'd together as 0x03.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int SystemParametersInfo(int uAction, int uParam, string lpvParam, int fuWinIni);

        [DllImport("user32")]
        private static extern bool AnimateWindow(IntPtr hwnd, int time, int flags);

        /// <summary>
        /// This is the public entry to the private AnimateWindow import. time is the animation
        /// length in milliseconds, and a false result means the window was not animated.
        /// </summary>
        public static bool AnimateMenu(IntPtr hwnd, int time, int flags)
        {
            return AnimateWindow(hwnd, time, flags);
        }

        public const int SPI_SETDESKWALLPAPER = 20;
        public const int SPIF_UPDATEINIFILE = 0x01;
        public const int SPIF_SENDCHANGE = 0x02;
        #endregion "animation"

        /// <summary>
        /// Uri.EscapeDataString throws on null, so null is mapped to an empty string first.
        /// Reserved characters are percent-encoded, so "a&amp;b" becomes "a%26b" and cannot split
        /// the query into extra parameters.
        /// </summary>
        private static string EscapeQuery(string value)
        {
            return value == null ? String.Empty : Uri.EscapeDataString(value);
        }

        /// <summary>
        /// This sends no Authorization header. With login null it issues a plain GET with no body;
        /// otherwise it POSTs login as JSON. A non-success HTTP status makes GetResponse throw, and
        /// that lands in the catch like any other failure.
        /// </summary>
        private static Status GetSomethingUnauthenticated(string uri, Login login = null)
        {
            Status objResult = new Status();

            try
            {
                HttpWebRequest objRequest = (HttpWebRequest)WebRequest.Create(uri);
                if (login != null)
                {
                    objRequest.ContentType = "text/json";
                    objRequest.Method = "POST";
                    // The body has to be written and its writer disposed before GetResponse is
                    // called, because disposing flushes the JSON into the request stream.
                    using (StreamWriter streamWriter = new StreamWriter(objRequest.GetRequestStream()))
                    {
                        streamWriter.Write(new JavaScriptSerializer().Serialize(login));
                    }
                }
                using (HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse())
                {
                    using (StreamReader objReader = new StreamReader(objResponse.GetResponseStream()))
                    {
                        JavaScriptSerializer sr = new JavaScriptSerializer();
                        objResult = sr.Deserialize<Status>(objReader.ReadToEnd());
                    }
                }
                return objResult;
            }
            catch (Exception ex)
            {
                objResult.ID = (int)StatusCode.Error;
                objResult.Description = "Error: " + ex.Message;
                return objResult;
            }
        }

        /// <summary>
        /// The caller supplies key; LoginUserPost computes it from this machine instead.
        /// </summary>
        public static Status LoginUser(string username, string password, string key)
        {
            String uri = ConfigurationReader.ServiceAddress + "device/login";
            
            return GetSomethingUnauthenticated(uri, new Login { username = username, password = password, key = key });
        }

        /// <summary>
        /// This posts the same JSON shape to the same device/login path as LoginUser. The key is
        /// the machine's C: volume serial encrypted with appKey, so the same machine and the same
        /// appKey always give the same key string.
        /// </summary>
        public static Status LoginUserPost(string username, string password)
        {
            Login login = new Login{username=username, password=password, key = Encrypt(GetUDID())};
            JavaScriptSerializer json = new JavaScriptSerializer();

            string var_json_data = json.Serialize(login);
            

            Status objResult = new Status();
            try
            {
                HttpWebRequest objRequest = (HttpWebRequest)WebRequest.Create(ConfigurationReader.ServiceAddress + "device/login");
                objRequest.ContentType = "text/json";
                objRequest.Method = "POST";


                using (StreamWriter streamWriter = new StreamWriter(objRequest.GetRequestStream()))
                {
                    streamWriter.Write(var_json_data);
                }

                HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse();
                using (StreamReader objReader = new StreamReader(objResponse.GetResponseStream()))
                {
                    JavaScriptSerializer sr = new JavaScriptSerializer();
                    objResult = sr.Deserialize<Status>(objReader.ReadToEnd());
                }
                return objResult;
            }
            catch (Exception ex)
            {
                objResult.ID = (int)StatusCode.Error;
                objResult.Description = "Error: " + ex.Message;
                return objResult;
            }
        }

        /// <summary>
        /// Credentials travel in the query string of a GET, each escaped through EscapeQuery,
        /// rather than in a body.
        /// </summary>
        public static Status LoginUnknown(string username, string key)
        {
            String uri = ConfigurationReader.ServiceAddress + "device/loginunknown/?username=" + EscapeQuery(username) +"&key=" + EscapeQuery(key);

            return GetSomethingUnauthenticated(uri);
        }

        /// <summary>
        /// This posts to device/loginunknown with no password field set, only username and the key
        /// derived from this machine.
        /// </summary>
        public static Status LoginUnknownPost(string username)
        {
            Login login = new Login { username = username, key = Encrypt(GetUDID()) };
            JavaScriptSerializer json = new JavaScriptSerializer();

            string var_json_data = json.Serialize(login);
            

            Status objResult = new Status();
            try
            {
                HttpWebRequest objRequest = (HttpWebRequest)WebRequest.Create(ConfigurationReader.ServiceAddress + "device/loginunknown"); 
                objRequest.ContentType = "text/json";
                objRequest.Method = "POST";


                using (StreamWriter streamWriter = new StreamWriter(objRequest.GetRequestStream()))
                {
                    streamWriter.Write(var_json_data);
                }

                HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse();
                using (StreamReader objReader = new StreamReader(objResponse.GetResponseStream()))
                {
                    JavaScriptSerializer sr = new JavaScriptSerializer();
                    objResult = sr.Deserialize<Status>(objReader.ReadToEnd());
                }
                return objResult;
            }
            catch (Exception ex)
            {
                objResult.ID = (int)StatusCode.Error;
                objResult.Description = "Error: " + ex.Message;
                return objResult;
            }
        }

        /// <summary>
        /// This web login sends no key, so it does not depend on GetUDID or the encryption helpers.
        /// </summary>
        public static Status WebLoginUser(string username, string password)
        {
            String uri = ConfigurationReader.ServiceAddress + "web/login";

            return GetSomethingUnauthenticated(uri, new Login { username = username, password = password });
        }

        /// <summary>
        /// The URL is ServiceAddress + deviceType + uri, so uri has to start with the separator, as
        /// in UpdateGame's "/customer/game/...". deviceType also selects the credential id through
        /// GetID.
        /// </summary>
        public static Status GetSomething(string uri, User objUser, string deviceType)
        {
            Status objResult = new Status();
            HttpWebRequest objRequest = null;
           
            try
            {
                objRequest = (HttpWebRequest)WebRequest.Create(ConfigurationReader.ServiceAddress + deviceType + uri);
                // This builds "id:token" as ASCII and Base64-encodes it, so id "abc" and token
                // "xyz" become "YWJjOnh5eg==". Encoding.ASCII turns any non-ASCII character into
                // '?' before encoding.
                String credentials = Convert.ToBase64String(Encoding.ASCII.GetBytes(GetID(objUser, deviceType) + ":" + objUser.ServiceToken));
                objRequest.Headers.Add("Authorization", "Basic " + credentials);
                using (HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse())
                {
                    using (StreamReader objReader = new StreamReader(objResponse.GetResponseStream()))
                    {
                        JavaScriptSerializer sr = new JavaScriptSerializer();
                        objResult = sr.Deserialize<Status>(objReader.ReadToEnd());
                    }
                }
                return objResult;
            }
            catch (Exception ex)
            {
                objResult.ID = (int)StatusCode.Error;
                objResult.Description = "Error: " + ex.Message;
                return objResult;
            }
        }

        /// <summary>
        /// Activation sends the device id as username, an empty key, and the volume serial
        /// encrypted with appKeyLicensed in the password field. A value produced by Encrypt, which
        /// uses appKey, would not match it.
        /// </summary>
        public static Status ActivateLicense(User objUser)
        {
            Login login = new Login { username = objUser.IDDevice, key = "", password = EncryptLicensed(GetUDID()) };
            JavaScriptSerializer json = new JavaScriptSerializer();

            string var_json_data = String.Empty;
            var_json_data = json.Serialize(login);
            

            Status objResult = new Status();
            try
            {
                HttpWebRequest objRequest = (HttpWebRequest)WebRequest.Create(ConfigurationReader.ServiceAddress + "device/activate");
                objRequest.ContentType = "text/json";
                objRequest.Method = "POST";


                using (StreamWriter streamWriter = new StreamWriter(objRequest.GetRequestStream()))
                {
                    streamWriter.Write(var_json_data);
                }

                HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse();
                using (StreamReader objReader = new StreamReader(objResponse.GetResponseStream()))
                {
                    JavaScriptSerializer sr = new JavaScriptSerializer();
                    objResult = sr.Deserialize<Status>(objReader.ReadToEnd());
                }
                return objResult;
            }
            catch (Exception ex)
            {
                // Zero is the value of StatusCode.Error.
                objResult.ID = 0;
                objResult.Description = "Error: " + ex.Message;
                return objResult;
            }
        }

        /// <summary>
        /// This returns the raw response body rather than a Status, and the Authorization header is
        /// added only when check is true. There is no try/catch, so network and HTTP errors
        /// propagate to the caller.
        /// </summary>
        public static string GetSomethingString(string uri, User objUser, string deviceType, bool check)
        {


            HttpWebRequest objRequest = (HttpWebRequest)WebRequest.Create(ConfigurationReader.ServiceAddress + deviceType + uri);
            if (check == true)
            {
                String credentials = Convert.ToBase64String(Encoding.ASCII.GetBytes(GetID(objUser, deviceType) + ":" + objUser.ServiceToken));
                objRequest.Headers.Add("Authorization", "Basic " + credentials);
            }

            using (HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse())
            {
                using (StreamReader objReader = new StreamReader(objResponse.GetResponseStream()))
                {
                    return objReader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// For example, customer "7", GameCode.MemoryExpert, 250 points, 3 played and best 300
        /// produce
        /// "/customer/game/?idcustomer=7&amp;idgame=1001&amp;points=250&amp;played=3&amp;best=300".
        /// This is sent as an authenticated GET.
        /// </summary>
        public static Status UpdateGame(User objUser, string deviceType, GameCode idgame,int gamescore, int played, int best)
        {
            String uri = "/customer/game/?idcustomer=" + objUser.IDCustomer + "&idgame=" + ((int)idgame).ToString()+ 
                "&points=" + gamescore.ToString() + "&played=" + played.ToString() + "&best=" + best.ToString();

            return GetSomething(uri, objUser, deviceType);

        }

        /// <summary>
        /// The device is serialized to JSON and posted to device/register without an Authorization
        /// header.
        /// </summary>
        public static Status RegisterDevice(User objUser, Device objDevice)
        {


            JavaScriptSerializer json = new JavaScriptSerializer();
            string var_json_data = json.Serialize(objDevice);
            


            Status objResult = new Status();
            try
            {
                HttpWebRequest objRequest = (HttpWebRequest)WebRequest.Create(ConfigurationReader.ServiceAddress + "device/register");

                objRequest.ContentType = "text/json";
                objRequest.Method = "POST";


                using (StreamWriter streamWriter = new StreamWriter(objRequest.GetRequestStream()))
                {
                    streamWriter.Write(var_json_data);
                }


                using (HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse())
                {
                    using (StreamReader objReader = new StreamReader(objResponse.GetResponseStream()))
                    {
                        JavaScriptSerializer sr = new JavaScriptSerializer();
                        objResult = sr.Deserialize<Status>(objReader.ReadToEnd());
                    }
                }
                return objResult;
            }
            catch (Exception ex)
            {
                objResult.ID = (int)StatusCode.Error;
                objResult.Description = "Error: " + ex.Message;
                return objResult;
            }
        }

        /// <summary>
        /// action becomes the HTTP method, such as "POST" or "PUT". StreamWriter.Write(object)
        /// writes something.ToString(), so callers pass an already serialized JSON string; a plain
        /// object would send its type name.
        /// </summary>
        public static Status UploadSomething(string uri, object something, string action, User objUser, string deviceType)
        {


            Status objResult = new Status();
            try
            {
                HttpWebRequest objRequest = (HttpWebRequest)WebRequest.Create(ConfigurationReader.ServiceAddress + deviceType + uri);

                objRequest.ContentType = "text/json";
                objRequest.Method = action;

                String credentials = Convert.ToBase64String(Encoding.ASCII.GetBytes(GetID(objUser, deviceType) + ":" + objUser.ServiceToken));
                objRequest.Headers.Add("Authorization", "Basic " + credentials);

                using (StreamWriter streamWriter = new StreamWriter(objRequest.GetRequestStream()))
                {
                    streamWriter.Write(something);
                }

                HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse();
                using (StreamReader objReader = new StreamReader(objResponse.GetResponseStream()))
                {
                    JavaScriptSerializer sr = new JavaScriptSerializer();
                    objResult = sr.Deserialize<Status>(objReader.ReadToEnd());
                }
                return objResult;
            }
            catch (Exception ex)
            {
                objResult.ID = (int)StatusCode.Error;
                objResult.Description = "Error: " + ex.Message;
                return objResult;
            }
        }

        /// <summary>
        /// This sends a DELETE with no body, authenticated in the same way as GetSomething.
        /// </summary>
        public static Status DeleteSomething(string uri, User objUser, string deviceType)
        {
            Status objResult = new Status();
            try
            {
                HttpWebRequest objRequest = (HttpWebRequest)WebRequest.Create(ConfigurationReader.ServiceAddress + deviceType + uri);
                objRequest.Method = "DELETE";

                String credentials = Convert.ToBase64String(Encoding.ASCII.GetBytes(GetID(objUser, deviceType) + ":" + objUser.ServiceToken));
                objRequest.Headers.Add("Authorization", "Basic " + credentials);

                using (HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse())
                {
                    using (StreamReader objReader = new StreamReader(objResponse.GetResponseStream()))
                    {
                        JavaScriptSerializer sr = new JavaScriptSerializer();
                        objResult = sr.Deserialize<Status>(objReader.ReadToEnd());
                    }
                }
                return objResult;
            }
            catch (Exception ex)
            {
                objResult.ID = (int)StatusCode.Error;
                objResult.Description = "Error: " + ex.Message;
                return objResult;
            }
        }


        /// <summary>
        /// The credentials come straight from iddevice and token rather than from a User, and
        /// iddevice also forms the last path segment.
        /// </summary>
        public static MobileCustomerResponse GetCustomer(String iddevice, String token)
        {

            String uri = ConfigurationReader.ServiceAddress + "device/customer/" + iddevice;

            MobileCustomerResponse objResult = new MobileCustomerResponse();
            HttpWebRequest objRequest = null;

            try
            {
                objRequest = (HttpWebRequest)WebRequest.Create(uri);
                String credentials = Convert.ToBase64String(Encoding.ASCII.GetBytes(iddevice + ":" + token));
                objRequest.Headers.Add("Authorization", "Basic " + credentials);
                using (HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse())
                {
                    using (StreamReader objReader = new StreamReader(objResponse.GetResponseStream()))
                    {
                        JavaScriptSerializer sr = new JavaScriptSerializer();
                        
                        objResult = sr.Deserialize<MobileCustomerResponse>(objReader.ReadToEnd());
                    }
                }
                return objResult;
            }
            catch (Exception ex)
            {
                // A freshly constructed response has no Status, so one is created here before the
                // error is recorded.
                objResult.Status = new Status();

                objResult.Status.ID = (int)StatusCode.Error;
                objResult.Status.Description = "Error: " + ex.Message;
                return objResult;
            }
        }

        /// <summary>
        /// The comparison is exact and case-sensitive. Only "device" selects IDDevice; any other
        /// value, including "web" or "Device", selects IDCustomer.
        /// </summary>
        public static String GetID(User objUser, String uritype)
        {
            if (uritype == "device")
            {
                return objUser.IDDevice;
            }
            else
            {
                return objUser.IDCustomer;
            }

        }

        /// <summary>
        /// The customer id is placed in the path, while the credential id follows deviceType
        /// through GetID. For a "device" caller, the path and the header therefore carry different
        /// ids.
        /// </summary>
        public static CommentsResponse GetComments(User objUser, string deviceType)
        {

            String uri = ConfigurationReader.ServiceAddress + deviceType + "/platform/comments/" + objUser.IDCustomer;

            CommentsResponse objResult = new CommentsResponse();
            HttpWebRequest objRequest = null;

            try
            {
                objRequest = (HttpWebRequest)WebRequest.Create(uri);
                String credentials = Convert.ToBase64String(Encoding.ASCII.GetBytes(GetID(objUser, deviceType) + ":" + objUser.ServiceToken));
                objRequest.Headers.Add("Authorization", "Basic " + credentials);
                using (HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse())
                {
                    using (StreamReader objReader = new StreamReader(objResponse.GetResponseStream()))
                    {
                        JavaScriptSerializer sr = new JavaScriptSerializer();
                             
                        objResult = sr.Deserialize<CommentsResponse>(objReader.ReadToEnd());
                        
                    }
                }
                return objResult;
            }
            catch (Exception ex)
            {
                objResult.Status = new Status();

                objResult.Status.ID = (int)StatusCode.Error;
                objResult.Status.Description = "Error: " + ex.Message;
                return objResult;
            }
        }

        /// <summary>
        /// This follows the same request and error handling as GetComments but reads the
        /// commentstree path into a CommentsTreeResponse.
        /// </summary>
        public static CommentsTreeResponse GetCommentsTree(User objUser, string deviceType)
        {
            String uri = ConfigurationReader.ServiceAddress + deviceType + "/platform/commentstree/" + objUser.IDCustomer;

            CommentsTreeResponse objResult = new CommentsTreeResponse();
            HttpWebRequest objRequest = null;

            try
            {
                objRequest = (HttpWebRequest)WebRequest.Create(uri);
                String credentials = Convert.ToBase64String(Encoding.ASCII.GetBytes(GetID(objUser, deviceType) + ":" + objUser.ServiceToken));
                objRequest.Headers.Add("Authorization", "Basic " + credentials);
                using (HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse())
                {
                    using (StreamReader objReader = new StreamReader(objResponse.GetResponseStream()))
                    {
                        JavaScriptSerializer sr = new JavaScriptSerializer();

                        objResult = sr.Deserialize<CommentsTreeResponse>(objReader.ReadToEnd());

                    }
                }
                return objResult;
            }
            catch (Exception ex)
            {
                objResult.Status = new Status();

                objResult.Status.ID = (int)StatusCode.Error;
                objResult.Status.Description = "Error: " + ex.Message;
                return objResult;
            }
        }

        /// <summary>
        /// The photo name is used both as the last URL segment and as the file name under
        /// UserFilePath. The reply's Result carries the file as Base64. Network, Base64 and file
        /// errors are not caught and reach the caller.
        /// </summary>
        public static bool DownloadPhoto(String photo, User objUser)
        {
            String uri = ConfigurationReader.ServiceAddress + "device/photo/" + photo;

             HttpWebRequest objRequest = (HttpWebRequest)WebRequest.Create(uri);
                String credentials = Convert.ToBase64String(Encoding.ASCII.GetBytes(objUser.IDDevice + ":" + objUser.ServiceToken));
                objRequest.Headers.Add("Authorization", "Basic " + credentials);
                using (HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse())
                {
                    using (StreamReader objReader = new StreamReader(objResponse.GetResponseStream()))
                    {
                        JavaScriptSerializer sr = new JavaScriptSerializer();
                        Status objResult = sr.Deserialize<Status>(objReader.ReadToEnd());

                        if (objResult.ID == (int)StatusCode.Success)
                        {
                            byte[] bytes = Convert.FromBase64String(objResult.Result);
                            // UserFilePath is joined by plain concatenation, so it has to end with
                            // a directory separator. WriteAllBytes replaces any existing file with
                            // the same name.
                            File.WriteAllBytes(ConfigurationReader.UserFilePath + photo, bytes);
                            FileInfo fileinfo = new FileInfo(ConfigurationReader.UserFilePath + photo);
                            // The file is checked on disk after writing, so the method reports
                            // true only when it can see the file it just wrote.
                            if (!fileinfo.Exists)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }

                        return true;
                    }
                }
        }

        #region "encrypt"

        /// <summary>
        /// This uses TripleDES in ECB mode with PKCS7 padding and no IV, so equal inputs always
        /// give equal outputs. Input is read as ASCII and padded to 8-byte blocks: a 10-character
        /// string becomes 16 bytes, or 24 Base64 characters, and an 8-character string also becomes
        /// 16 bytes because a full padding block is added.
        /// </summary>
        public static string Encrypt(string data)
        {
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            des.Mode = CipherMode.ECB;
            des.Key = GetKey(appKey);
            des.Padding = PaddingMode.PKCS7;
            ICryptoTransform desEncrypt = des.CreateEncryptor();
            byte[] buffer = ASCIIEncoding.ASCII.GetBytes(data);
            return Convert.ToBase64String(desEncrypt.TransformFinalBlock(buffer, 0, buffer.Length));

        }

        /// <summary>
        /// This is only a reversible encoding, with no key. The text is converted to UTF-16LE, so
        /// "AB" becomes the bytes 41 00 42 00 and then "QQBCAA==". DecodeFrom64 reverses it.
        /// </summary>
        public static string EncodeTo64(string toEncode)
        {
            byte[] toEncodeAsBytes
                  = System.Text.Encoding.Unicode.GetBytes(toEncode);
            return System.Convert.ToBase64String(toEncodeAsBytes);
        }

        public static string Decrypt(string data)
        {
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            des.Mode = CipherMode.ECB;
            des.Key = GetKey(appKey);
            des.Padding = PaddingMode.PKCS7;
            ICryptoTransform desDecrypt = des.CreateDecryptor();
            // Spaces are turned back into '+' because Base64 text that passes through URL form
            // decoding has its '+' characters turned into spaces. Input encrypted under a
            // different key, or corrupted input, normally fails at the padding check and throws.
            byte[] buffer = Convert.FromBase64String(data.Replace(" ", "+"));
            return Encoding.UTF8.GetString(desDecrypt.TransformFinalBlock(buffer, 0, buffer.Length));
        }

        /// <summary>
        /// This expects UTF-16LE bytes, so it only round-trips text produced by EncodeTo64.
        /// </summary>
        public static string DecodeFrom64(string encodedData)
        {
            byte[] encodedDataAsBytes
                = System.Convert.FromBase64String(encodedData);
            return System.Text.Encoding.Unicode.GetString(encodedDataAsBytes);
        }

        /// <summary>
        /// This is the same cipher setup as Encrypt but keyed from appKeyLicensed, so its output
        /// cannot be read by Decrypt and the reverse also holds.
        /// </summary>
        public static string EncryptLicensed(string data)
        {
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            des.Mode = CipherMode.ECB;
            des.Key = GetKey(appKeyLicensed);
            des.Padding = PaddingMode.PKCS7;
            ICryptoTransform desEncrypt = des.CreateEncryptor();
            byte[] buffer = ASCIIEncoding.ASCII.GetBytes(data);
            return Convert.ToBase64String(desEncrypt.TransformFinalBlock(buffer, 0, buffer.Length));
        }

        public static string DecryptLicensed(string data)
        {
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            des.Mode = CipherMode.ECB;
            des.Key = GetKey(appKeyLicensed);
            des.Padding = PaddingMode.PKCS7;
            ICryptoTransform desDecrypt = des.CreateDecryptor();
            byte[] buffer = Convert.FromBase64String(data.Replace(" ", "+"));
            return Encoding.UTF8.GetString(desDecrypt.TransformFinalBlock(buffer, 0, buffer.Length));
        }

        /// <summary>
        /// This makes a 24-byte, three-key TripleDES key by padding with spaces or cutting to 24
        /// characters. For example, "secret" becomes "secret" followed by 18 spaces. The length
        /// test counts UTF-8 bytes, but the padding and cutting count characters, so the password
        /// has to be ASCII for the result to be exactly 24 bytes.
        /// </summary>
        static private byte[] GetKey(string password)
        {
            string pwd = null;
            if (UTF8Encoding.UTF8.GetByteCount(password) < 24)
            {
                pwd = password.PadRight(24, ' ');
            }
            else
                pwd = password.Substring(0, 24);
            return UTF8Encoding.UTF8.GetBytes(pwd);
        }

        /// <summary>
        /// This reads the VolumeSerialNumber property of logical disk C: through WMI, where Get()
        /// loads the object's properties. It throws when there is no C: drive or the query fails.
        /// The value belongs to that volume, so it changes the login and activation keys derived
        /// from it.
        /// </summary>
        public static string GetUDID()
        {
            ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"c:\"");
            disk.Get();
            return disk["VolumeSerialNumber"].ToString();
        }

        /// <summary>
        /// A space is included before the bit width, giving text such as "&lt;VersionString&gt;
        /// 64bit". The width comes from the operating system, not from the current process.
        /// </summary>
        public static string GetDeviceOS()
        {
            string os = " 32bit";
            if (Environment.Is64BitOperatingSystem) os = " 64bit";
             return Environment.OSVersion.VersionString + os;
        }


        #endregion
        /// <summary>
        /// This is the password GetKey turns into the key for Encrypt and Decrypt. Changing it
        /// changes every encrypted value, including the login keys derived from GetUDID, and leaves
        /// earlier ciphertext undecryptable.
        /// </summary>
        private static string appKey = "<app-key>";

        /// <summary>
        /// This key is used only by EncryptLicensed and DecryptLicensed, which keeps licence values
        /// separate from those made by Encrypt.
        /// </summary>
        private static string appKeyLicensed = "<licensed-app-key>";



    }

    public static class MyExtensions
    {
        /// <summary>
        /// One instance is shared by every call, so shuffles made in quick succession do not reuse
        /// the same time-based seed and produce identical orders.
        /// </summary>
        private static readonly Random Random = new Random();

        /// <summary>
        /// This shuffles in place by walking from the end and swapping each slot with a random slot
        /// at or before it. For three items, index 2 swaps with a pick from 0 to 2, then index 1
        /// swaps with a pick from 0 to 1, then the walk stops. Lists of zero or one item are left
        /// unchanged, and a read-only list throws on the first write.
        /// </summary>
        public static void Shuffle<T>(this IList<T> list)
        {
           
            int n = list.Count;
            while (n > 1)
            {
                n--;
                // Next(n + 1) returns a value from 0 to n inclusive, so an element can stay where
                // it is; every ordering is then equally likely.
                int k = Random.Next(n + 1);
                T value = list[k];
                list[k] = list[n];
                list[n] = value;
            }
        }
    }
}
