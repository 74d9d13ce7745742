// Stand-in for the games' REST service: a game's server, which these machines lack and which is
// not rebuilt here. A console program, run with mono, that listens with HttpListener at
// ConfigurationReader.ServiceAddress (its App.config points SiteAddress at a loopback address) and
// answers each route that Util calls with the JSON of the type that Util reads there, the code in
// Status.ID from StatusCode. Its data is kept in memory: the customers of customers.json beside it,
// and the devices, sessions, game results and comments that calls add. As the licence server it
// always refuses.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace Jalriren.Utility.Stubs
{
    public class GameService
    {
        private HttpListener _Listener = new HttpListener();
        private JavaScriptSerializer _Json = new JavaScriptSerializer();
        private string _Folder;
        private List<Customer> _Customers;
        /// <summary>
        /// The registered devices by their id.
        /// </summary>
        private Dictionary<string, Device> _Devices = new Dictionary<string, Device>();
        /// <summary>
        /// The sessions issued, as "device:iddevice:token" and "web:idcustomer:token".
        /// </summary>
        private HashSet<string> _Sessions = new HashSet<string>();
        private List<Comment> _Comments = new List<Comment>();
        /// <summary>
        /// One counter gives the ids of new customers, devices and comments.
        /// </summary>
        private int _LastID = 100;

        /// <summary>
        /// Reads the customers from customers.json and the photos from photos/ in the folder given.
        /// </summary>
        public GameService(string folder)
        {
            _Folder = folder;
            _Customers = _Json.Deserialize<List<Customer>>(File.ReadAllText(Path.Combine(folder, "customers.json")));
        }

        public static void Main()
        {
            GameService service = new GameService(AppDomain.CurrentDomain.BaseDirectory);
            service.Start(ConfigurationReader.ServiceAddress);
            Console.WriteLine("Game service stand-in listening at " + ConfigurationReader.ServiceAddress + " (Ctrl+C stops it)");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(string serviceAddress)
        {
            _Listener.Prefixes.Add(serviceAddress);
            _Listener.Start();
            Thread thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start(new Uri(serviceAddress).AbsolutePath);
        }

        public void Stop()
        {
            _Listener.Close();
        }

        private void Serve(object servicePath)
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _Listener.GetContext();
                }
                catch (Exception) when (!_Listener.IsListening)
                {
                    return;
                }

                object answer;
                try
                {
                    answer = Answer(context.Request, context.Request.Url.AbsolutePath.Substring(((string)servicePath).Length));
                }
                catch (Exception ex)
                {
                    answer = Result(StatusCode.Error, ex.Message, null);
                }
                byte[] body = Encoding.UTF8.GetBytes(_Json.Serialize(answer));
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// The answer to one request; route is its path below the service address, as
        /// "device/platform/comment/7".
        /// </summary>
        private object Answer(HttpListenerRequest request, string route)
        {
            string[] parts = Uri.UnescapeDataString(route).Trim('/').Split('/');
            string area = parts[0];
            string resource = parts.Length > 1 ? parts[1] : "";
            string item = parts.Length > 2 ? parts[2] : "";
            NameValueCollection query = request.QueryString;
            string body;
            using (StreamReader reader = new StreamReader(request.InputStream))
            {
                body = reader.ReadToEnd();
            }
            Login login = resource.StartsWith("login") ? ReadLogin(request.HttpMethod, query, body) : null;

            switch (area + "/" + resource)
            {
                case "device/login":
                    Customer customer = FindCustomer(login.username, login.password);
                    return customer == null ? Result(StatusCode.UnsuccessfulAuthentication) : OpenDeviceSession(customer, Util.Decrypt(login.key));
                case "device/loginunknown":
                    return GuestLogin(login.username, login.key);
                case "web/login":
                    Customer webCustomer = FindCustomer(login.username, login.password);
                    return webCustomer == null ? Result(StatusCode.UnsuccessfulAuthentication) : OpenSession("web", webCustomer.ID);
                case "device/register":
                    return Register(_Json.Deserialize<Device>(body));
                case "device/activate":
                    return Result(StatusCode.UnlicensedUser);
            }

            string caller = Caller(request, area);
            if (caller == null)
                return Wrap(resource + "/" + item, Result(StatusCode.Unauthorized));

            switch (resource + "/" + item)
            {
                case "customer/game":
                    return UpdateGame(query);
                case "platform/comment":
                    return request.HttpMethod == "DELETE" ? DeleteComment(parts[3]) : AddComment(_Json.Deserialize<Comment>(body), caller);
                case "platform/comments":
                    return new CommentsResponse { Comments = CommentsOf(parts[3]), Status = Result(StatusCode.Success) };
                case "platform/commentstree":
                    return new CommentsTreeResponse { CommentNodes = Tree(CommentsOf(parts[3])), Status = Result(StatusCode.Success) };
            }
            if (resource == "customer")
                return GetCustomer(item);
            if (resource == "photo")
                return Photo(item);
            return Result(StatusCode.Error, "No such route: " + route, null);
        }

        /// <summary>
        /// A login comes as a Login's JSON (POST), or as a query (GET) that carries no password.
        /// </summary>
        private Login ReadLogin(string method, NameValueCollection query, string body)
        {
            if (method == "POST")
                return _Json.Deserialize<Login>(body);
            return new Login { username = query["username"], key = query["key"] };
        }

        /// <summary>
        /// A status in the response type that Util reads on that resource.
        /// </summary>
        private static object Wrap(string resource, Status status)
        {
            if (resource == "platform/comments")
                return new CommentsResponse { Status = status };
            if (resource == "platform/commentstree")
                return new CommentsTreeResponse { Status = status };
            if (resource.StartsWith("customer/") && resource != "customer/game")
                return new MobileCustomerResponse { Status = status };
            return status;
        }

        private static Status Result(StatusCode code)
        {
            return Result(code, code.ToString(), null);
        }

        private static Status Result(StatusCode code, string description, string result)
        {
            return new Status { ID = (int)code, Description = description, Result = result };
        }

        private string NewID()
        {
            return (++_LastID).ToString();
        }

        private Customer FindCustomer(string id)
        {
            return _Customers.Find(c => c.ID == id);
        }

        private Customer FindCustomer(string username, string password)
        {
            return _Customers.Find(c => c.UserName == username && c.Password != null && c.Password == password);
        }

        /// <summary>
        /// The id of the customer's device of that UDID, or null.
        /// </summary>
        private string FindDevice(string idCustomer, string udid)
        {
            foreach (KeyValuePair<string, Device> device in _Devices)
                if (device.Value.IDCustomer == idCustomer && device.Value.DeviceUDID == udid)
                    return device.Key;
            return null;
        }

        private Status OpenDeviceSession(Customer customer, string udid)
        {
            string device = FindDevice(customer.ID, udid);
            return device == null ? Result(StatusCode.DeviceNotRegisteredForTheCustomer) : OpenSession("device", device);
        }

        /// <summary>
        /// Success with Description the id and Result the new session token.
        /// </summary>
        private Status OpenSession(string area, string id)
        {
            string token = Guid.NewGuid().ToString("N");
            _Sessions.Add(area + ":" + id + ":" + token);
            return Result(StatusCode.Success, id, token);
        }

        /// <summary>
        /// The customer id of the session whose Basic credentials the request carries, or null.
        /// </summary>
        private string Caller(HttpListenerRequest request, string area)
        {
            string header = request.Headers["Authorization"];
            if (header == null || !header.StartsWith("Basic "))
                return null;
            string credentials = Encoding.ASCII.GetString(Convert.FromBase64String(header.Substring(6)));
            if (!_Sessions.Contains(area + ":" + credentials))
                return null;
            string id = credentials.Substring(0, credentials.IndexOf(':'));
            return area == "device" ? _Devices[id].IDCustomer : id;
        }

        /// <summary>
        /// A guest: the Unregistered customer of that user name, added when there is none, with
        /// the key's device registered for it.
        /// </summary>
        private Status GuestLogin(string username, string key)
        {
            Customer guest = _Customers.Find(c => c.UserName == username);
            if (guest == null)
            {
                guest = new Customer { ID = NewID(), UserName = username, IDStatus = PlayerStatus.Unregistered };
                _Customers.Add(guest);
            }
            else if (guest.IDStatus != PlayerStatus.Unregistered)
                return Result(StatusCode.UnsuccessfulAuthentication);

            string udid = Util.Decrypt(key);
            if (FindDevice(guest.ID, udid) == null)
                _Devices.Add(NewID(), new Device { IDCustomer = guest.ID, DeviceUDID = udid, DeviceKey = key });
            return OpenDeviceSession(guest, udid);
        }

        private Status Register(Device device)
        {
            if (FindCustomer(device.IDCustomer) == null)
                return Result(StatusCode.DataNotFoundInDatabase);
            if (FindDevice(device.IDCustomer, device.DeviceUDID) != null)
                return Result(StatusCode.DeviceAlreadyRegisteredForTheCustomer);
            string id = NewID();
            _Devices.Add(id, device);
            return Result(StatusCode.Success, StatusCode.Success.ToString(), id);
        }

        private MobileCustomerResponse GetCustomer(string idDevice)
        {
            Device device;
            if (!_Devices.TryGetValue(idDevice, out device))
                return new MobileCustomerResponse { Status = Result(StatusCode.DataNotFoundInDatabase) };
            // A copy of the customer's data, games included, without the password.
            MobileCustomer customer = _Json.Deserialize<MobileCustomer>(_Json.Serialize(FindCustomer(device.IDCustomer)));
            customer.Password = null;
            customer.Device = device;
            return new MobileCustomerResponse { MobileCustomer = customer, Status = Result(StatusCode.Success) };
        }

        private Status UpdateGame(NameValueCollection query)
        {
            Customer customer = FindCustomer(query["idcustomer"]);
            if (customer == null)
                return Result(StatusCode.DataNotFoundInDatabase);
            GameCode code = (GameCode)int.Parse(query["idgame"]);
            if (customer.Games == null)
                customer.Games = new List<Game>();
            Game game = customer.Games.Find(g => g.IDGame == code);
            if (game == null)
            {
                game = new Game { IDCustomer = customer.ID, IDGame = code };
                customer.Games.Add(game);
            }
            game.Score = int.Parse(query["points"]);
            game.Played = int.Parse(query["played"]);
            game.Best = int.Parse(query["best"]);
            return Result(StatusCode.Success);
        }

        private Status AddComment(Comment comment, string caller)
        {
            Comment parent = _Comments.Find(c => c.ID == comment.IDParent);
            if (comment.IDParent != 0 && parent == null)
                return Result(StatusCode.DataNotFoundInDatabase);
            comment.ID = int.Parse(NewID());
            comment.IDCustomer = caller;
            comment.Created = comment.LastUpdate = DateTime.Now;
            comment.Path = parent == null ? comment.ID.ToString() : parent.Path + "/" + comment.ID;
            comment.Depth = parent == null ? 0 : parent.Depth + 1;
            _Comments.Add(comment);
            return Result(StatusCode.Success, StatusCode.Success.ToString(), comment.ID.ToString());
        }

        /// <summary>
        /// Removes the comment and the replies below it.
        /// </summary>
        private Status DeleteComment(string id)
        {
            Comment comment = _Comments.Find(c => c.ID.ToString() == id);
            if (comment == null)
                return Result(StatusCode.DataNotFoundInDatabase);
            _Comments.RemoveAll(c => c == comment || c.Path.StartsWith(comment.Path + "/"));
            return Result(StatusCode.Success);
        }

        private List<Comment> CommentsOf(string idCustomer)
        {
            return _Comments.FindAll(c => c.IDCustomer == idCustomer);
        }

        /// <summary>
        /// The comments nested by IDParent; one whose parent is not among them is a root. Parents
        /// come before their replies, as they were added. parent stays null, so the JSON has no cycle.
        /// </summary>
        private List<CommentNode> Tree(List<Comment> comments)
        {
            Dictionary<int, CommentNode> nodes = new Dictionary<int, CommentNode>();
            List<CommentNode> roots = new List<CommentNode>();
            foreach (Comment comment in comments)
            {
                CommentNode node = new CommentNode
                {
                    ID = comment.ID, IDParent = comment.IDParent, Depth = comment.Depth, Path = comment.Path,
                    LastUpdate = comment.LastUpdate, name = comment.Body,
                    SubmittedBy = FindCustomer(comment.IDCustomer).UserName, nodes = new List<CommentNode>()
                };
                CommentNode parent;
                if (nodes.TryGetValue(comment.IDParent, out parent))
                    parent.nodes.Add(node);
                else
                    roots.Add(node);
                nodes.Add(comment.ID, node);
            }
            return roots;
        }

        /// <summary>
        /// Result the Base64 of the file in photos/.
        /// </summary>
        private Status Photo(string photo)
        {
            string file = Path.Combine(_Folder, "photos", Path.GetFileName(photo));
            if (!File.Exists(file))
                return Result(StatusCode.DataNotFoundInDatabase);
            return Result(StatusCode.Success, photo, Convert.ToBase64String(File.ReadAllBytes(file)));
        }
    }
}
