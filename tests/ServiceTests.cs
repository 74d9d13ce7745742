/*
 * Runs Util's service calls, as a game makes them, against a GameService that ServiceFixture
 * starts once for the whole "service" collection. Every test therefore shares one in-memory state:
 * devices, sessions, guests and comments added by one test remain for the next. The tests are
 * written to tolerate that. SignIn registers this machine again and ignores the refusal, guests
 * and UDIDs get fresh Guid-based values, and results are found by id rather than by count or
 * position. Most assertions compare Status.ID with the StatusCode the service answers.
 */
using System;
using System.IO;
using System.Web.Script.Serialization;
using Jalriren.Utility.Stubs;
using Xunit;

namespace Jalriren.Utility.Tests
{
    /// <summary>
    /// Starts the game service stand-in at ConfigurationReader.ServiceAddress for the tests of
    /// the "service" collection, and stops it after them. The collections run one at a time
    /// (xunit.runner.json), so nothing listens there during the other tests.
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        private GameService _Service;

        public ServiceFixture()
        {
            // customers.json and photos/ are read from the folder of the GameService assembly, so
            // they must be in the test output beside it.
            _Service = new GameService(Path.GetDirectoryName(typeof(GameService).Assembly.Location));
            // Start adds ServiceAddress as the listener's prefix and serves requests on a
            // background thread, so the constructor returns while the service keeps listening.
            _Service.Start(ConfigurationReader.ServiceAddress);
        }

        public void Dispose()
        {
            // Closing the listener makes GetContext throw while not listening, which ends the
            // serving loop.
            _Service.Stop();
        }
    }

    /// <summary>
    /// xunit builds one ServiceFixture for all classes marked Collection("service") and disposes it
    /// after the last of them.
    /// </summary>
    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture>
    {
    }

    /// <summary>
    /// The service calls, through Util as a game makes them, against the stand-in and its
    /// customers (customers.json): ana, bruno and carla, each with the password name + "-pass".
    /// </summary>
    [Collection("service")]
    public class ServiceTests
    {
        private const int Success = (int)StatusCode.Success;

        /// <summary>
        /// A game's first start: web login, then this machine registered for the customer (again
        /// is refused as already registered); returns the customer's id.
        /// </summary>
        private static string RegisterThisMachine(string username)
        {
            // The Description of the web login's Status is the customer id.
            Status web = Util.WebLoginUser(username, username + "-pass");
            Device device = new Device { IDCustomer = web.Description, DeviceUDID = Util.GetUDID(), DeviceOS = Util.GetDeviceOS(), DeviceKey = Util.Encrypt(Util.GetUDID()) };
            // The result is ignored on purpose. Once this machine is registered for the customer,
            // every later call returns DeviceAlreadyRegisteredForTheCustomer, and the first
            // registration still serves the device login.
            Util.RegisterDevice(new User { IDCustomer = web.Description }, device);
            return web.Description;
        }

        /// <summary>
        /// carla, signed in on this machine as a game keeps her.
        /// </summary>
        private static User SignIn()
        {
            string idCustomer = RegisterThisMachine("carla");
            // The service decrypts the key sent for this machine and finds the device registered
            // above. Description is the device id and Result the new token.
            Status login = Util.LoginUserPost("carla", "carla-pass");
            return new User { IDCustomer = idCustomer, IDDevice = login.Description, ServiceToken = login.Result, UserName = "carla" };
        }

        [Fact]
        public void DeviceLoginNeedsTheRightPasswordAndARegisteredKey()
        {
            User user = SignIn();

            // The key of this machine's UDID reaches the same registered device, so the device id
            // matches SignIn's. The token is a new Guid for each login.
            Status login = Util.LoginUser("carla", "carla-pass", Util.Encrypt(Util.GetUDID()));
            Assert.Equal(Success, login.ID);
            Assert.Equal(user.IDDevice, login.Description);
            Assert.NotEmpty(login.Result);

            Assert.Equal((int)StatusCode.UnsuccessfulAuthentication, Util.LoginUser("carla", "wrong", Util.Encrypt(Util.GetUDID())).ID);
            // The password is right, but no device with this UDID is registered for carla.
            Assert.Equal((int)StatusCode.DeviceNotRegisteredForTheCustomer, Util.LoginUser("carla", "carla-pass", Util.Encrypt("0000ABCD")).ID);
        }

        [Fact]
        public void DeviceLoginPostSendsThisMachine()
        {
            RegisterThisMachine("ana");

            Status login = Util.LoginUserPost("ana", "ana-pass");

            Assert.Equal(Success, login.ID);
            Assert.Equal("ana", Util.GetCustomer(login.Description, login.Result).MobileCustomer.UserName);
        }

        [Fact]
        public void GuestLoginAddsAnUnregisteredCustomerButNotUnderAMembersName()
        {
            // A fresh name makes the service add a new Unregistered customer on each run.
            string guest = "guest-" + Guid.NewGuid().ToString("N");

            // The first login registers UDID 0000BEEF for the guest. The second finds the guest
            // already there and registers this machine as a second device, and its session is for
            // that device, so GetCustomer reports this machine's UDID.
            Status byKey = Util.LoginUnknown(guest, Util.Encrypt("0000BEEF"));
            Status thisMachine = Util.LoginUnknownPost(guest);

            Assert.Equal(Success, byKey.ID);
            Assert.Equal(Success, thisMachine.ID);
            MobileCustomer customer = Util.GetCustomer(thisMachine.Description, thisMachine.Result).MobileCustomer;
            Assert.Equal(PlayerStatus.Unregistered, customer.IDStatus);
            Assert.Equal(Util.GetUDID(), customer.Device.DeviceUDID);
            // The guest login finds ana by user name, and her status is not Unregistered, so the
            // login is refused instead of adding a guest.
            Assert.Equal((int)StatusCode.UnsuccessfulAuthentication, Util.LoginUnknownPost("ana").ID);
        }

        [Fact]
        public void WebLoginGivesTheCustomersId()
        {
            Status login = Util.WebLoginUser("ana", "ana-pass");

            Assert.Equal(Success, login.ID);
            // ana has id "1" in customers.json.
            Assert.Equal("1", login.Description);
            // A password that is right only for another customer still fails.
            Assert.Equal((int)StatusCode.UnsuccessfulAuthentication, Util.WebLoginUser("ana", "bruno-pass").ID);
        }

        [Fact]
        public void ADeviceIsRegisteredOnceForAKnownCustomer()
        {
            // A random UDID keeps the first registration new in the shared service. Customer "2"
            // must exist in customers.json.
            Device device = new Device { IDCustomer = "2", DeviceUDID = Guid.NewGuid().ToString("N").Substring(0, 8), DeviceOS = Util.GetDeviceOS() };
            User bruno = new User { IDCustomer = "2" };

            Status first = Util.RegisterDevice(bruno, device);

            Assert.Equal(Success, first.ID);
            Assert.NotEmpty(first.Result);
            // The same customer and UDID a second time are refused.
            Assert.Equal((int)StatusCode.DeviceAlreadyRegisteredForTheCustomer, Util.RegisterDevice(bruno, device).ID);
            device.IDCustomer = "999";
            // The unknown customer is checked before the duplicate, so this returns
            // DataNotFoundInDatabase, not DeviceAlreadyRegisteredForTheCustomer.
            Assert.Equal((int)StatusCode.DataNotFoundInDatabase, Util.RegisterDevice(bruno, device).ID);
        }

        [Fact]
        public void TheLicenceIsRefused()
        {
            User user = SignIn();

            // Activation always answers UnlicensedUser, and the customer's Licensed value stays 0.
            Assert.Equal((int)StatusCode.UnlicensedUser, Util.ActivateLicense(user).ID);
            Assert.Equal(0, Util.GetCustomer(user.IDDevice, user.ServiceToken).MobileCustomer.Licensed);
        }

        [Fact]
        public void AGameResultIsStoredUnderTheDeviceOrTheCustomerSession()
        {
            User user = SignIn();
            // A separate web session for carla. The service checks the session under the "web"
            // area and takes the customer from the request's query, so both results below land on
            // carla.
            Status web = Util.WebLoginUser("carla", "carla-pass");
            User webUser = new User { IDCustomer = web.Description, ServiceToken = web.Result };

            Assert.Equal(Success, Util.UpdateGame(user, "device", GameCode.MemoryStart, 120, 3, 150).ID);
            Assert.Equal(Success, Util.UpdateGame(webUser, "web", GameCode.FlowExpert, 40, 1, 40).ID);

            MobileCustomer customer = Util.GetCustomer(user.IDDevice, user.ServiceToken).MobileCustomer;
            Game memory = customer.Games.Find(g => g.IDGame == GameCode.MemoryStart);
            // The stored values equal those sent. No best-of is kept.
            Assert.Equal(new[] { 120, 3, 150 }, new[] { memory.Score, memory.Played, memory.Best });
            Assert.Equal(40, customer.Games.Find(g => g.IDGame == GameCode.FlowExpert).Score);

            // Only the token changes. "device:id:wrong" is not among the issued sessions, so the
            // call returns Unauthorized.
            user.ServiceToken = "wrong";
            Assert.Equal((int)StatusCode.Unauthorized, Util.UpdateGame(user, "device", GameCode.MemoryStart, 1, 1, 1).ID);
        }

        [Fact]
        public void GetCustomerGivesTheCustomerWithThisDevice()
        {
            User user = SignIn();

            MobileCustomerResponse response = Util.GetCustomer(user.IDDevice, user.ServiceToken);

            Assert.Equal(Success, response.Status.ID);
            Assert.Equal("Carla", response.MobileCustomer.FirstName);
            // The customer comes with the device of the session's device id, which is this
            // machine.
            Assert.Equal(Util.GetUDID(), response.MobileCustomer.Device.DeviceUDID);
        }

        [Fact]
        public void ARawResourceIsReadWithOrWithoutCredentials()
        {
            User user = SignIn();

            // The call returns the raw JSON of the reply instead of a parsed response.
            string customer = Util.GetSomethingString("/customer/" + user.IDDevice, user, "device", true);
            // The key is escaped because it goes into the query string. A GET login reads username
            // and key from the query and carries no password.
            string login = Util.GetSomethingString("/loginunknown/?username=raw-guest&key=" + Uri.EscapeDataString(Util.Encrypt("0000CAFE")), null, "device", false);

            Assert.Contains("\"UserName\":\"carla\"", customer);
            Assert.StartsWith("{\"ID\":1,", login);
        }

        [Fact]
        public void ACommentIsSentAndDeleted()
        {
            User user = SignIn();
            string comment = new JavaScriptSerializer().Serialize(new Comment { Body = "Nice puzzle" });

            // Result holds the new comment's id.
            Status sent = Util.UploadSomething("/platform/comment", comment, "POST", user, "device");
            Assert.Equal(Success, sent.ID);

            Assert.Equal(Success, Util.DeleteSomething("/platform/comment/" + sent.Result, user, "device").ID);
            // The first delete removed the comment, so a second delete for the same id finds
            // nothing.
            Assert.Equal((int)StatusCode.DataNotFoundInDatabase, Util.DeleteSomething("/platform/comment/" + sent.Result, user, "device").ID);
        }

        [Fact]
        public void CommentsAreReadFlatAndAsATree()
        {
            User user = SignIn();
            JavaScriptSerializer json = new JavaScriptSerializer();
            // IDParent links the reply to the root. The service then gives the reply Depth 1 and
            // Path "root/reply".
            int root = int.Parse(Util.UploadSomething("/platform/comment", json.Serialize(new Comment { Body = "First" }), "POST", user, "device").Result);
            int reply = int.Parse(Util.UploadSomething("/platform/comment", json.Serialize(new Comment { Body = "Reply", IDParent = root }), "POST", user, "device").Result);

            // The list holds every comment carla has posted in earlier tests as well, so the reply
            // is found by id.
            CommentsResponse flat = Util.GetComments(user, "device");
            Assert.Equal(Success, flat.Status.ID);
            Assert.Equal(1, flat.Comments.Find(c => c.ID == reply).Depth);

            CommentsTreeResponse tree = Util.GetCommentsTree(user, "device");
            // The root was just created and has a single reply, so nodes[0] is that reply.
            // SubmittedBy is the poster's user name.
            CommentNode node = tree.CommentNodes.Find(n => n.ID == root).nodes[0];
            Assert.Equal(new object[] { reply, "Reply", "carla", root + "/" + reply }, new object[] { node.ID, node.name, node.SubmittedBy, node.Path });
        }

        [Fact]
        public void AProfilePhotoIsDownloadedIntoTheUserFolder()
        {
            User user = SignIn();
            // The user folder must exist before the download.
            Directory.CreateDirectory(ConfigurationReader.UserFilePath);

            Assert.True(Util.DownloadPhoto("blank.png", user));
            // The photo must land in the Jalriren\Games folder under ApplicationData, which is
            // where UserFilePath points.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            Assert.True(File.Exists(Path.Combine(folder, "Jalriren", "Games", "blank.png")));
            // A photo missing from photos/ makes the service answer DataNotFoundInDatabase, and
            // the download returns false.
            Assert.False(Util.DownloadPhoto("missing.png", user));
        }
    }
}
