/*
 * Runs one game session from start to end against the service and prints each step's Status. Web
 * login gives the customer id, and that id registers this machine as a device. Device login then
 * gives the device id and token that all later calls carry. With these the code records a game
 * result, reads the customer back, posts a comment, lists the comment tree, downloads the profile
 * photo and tries the licence. No Status is checked, so later steps run with whatever ids the
 * earlier ones returned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;

namespace Jalriren.Utility.Example
{
    /// <summary>
    /// A game's part against the service at ConfigurationReader.ServiceAddress: sign in on this
    /// machine, record a result, read the customer, comment, fetch the photo and try the licence.
    /// Arguments: user name and password (ana, ana-pass by default).
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string username = args.Length > 0 ? args[0] : "ana";
            string password = args.Length > 1 ? args[1] : "ana-pass";
            Console.WriteLine("Service: " + ConfigurationReader.ServiceAddress);

            Status web = Util.WebLoginUser(username, password);
            Print("Web login", web);
            // On success the web login's Description holds the customer id. On failure it holds
            // the status name, and that name would then be sent as the customer id.
            User user = new User { IDCustomer = web.Description, UserName = username };

            // The key is the encrypted UDID. At device login the service decrypts the key and
            // compares it with the registered DeviceUDID, so the two must come from the same
            // machine.
            Device device = new Device { IDCustomer = user.IDCustomer, DeviceUDID = Util.GetUDID(), DeviceOS = Util.GetDeviceOS(), DeviceDescription = Environment.MachineName, DeviceKey = Util.Encrypt(Util.GetUDID()) };
            Print("Register device " + device.DeviceUDID + " (" + device.DeviceOS + ")", Util.RegisterDevice(user, device));

            // This must follow the registration. A login from a machine that is not registered for
            // the customer returns DeviceNotRegisteredForTheCustomer.
            Status login = Util.LoginUserPost(username, password);
            Print("Device login", login);
            // The service accepts later calls only with this device id and token, checked under
            // the "device" area.
            user.IDDevice = login.Description;
            user.ServiceToken = login.Result;

            // The values are points, played and best. The service stores them as sent, replacing
            // any earlier result for that game.
            Print("Update game MemoryStart", Util.UpdateGame(user, "device", GameCode.MemoryStart, 120, 3, 150));

            MobileCustomerResponse customer = Util.GetCustomer(user.IDDevice, user.ServiceToken);
            Print("Get customer", customer.Status);
            if (customer.MobileCustomer != null)
            {
                Console.WriteLine("  " + customer.MobileCustomer.FirstName + " " + customer.MobileCustomer.LastName + ", " + customer.MobileCustomer.IDStatus + ", photo " + customer.MobileCustomer.Photo);
                // Games may be null, so an empty list stands in for it.
                foreach (Game game in customer.MobileCustomer.Games ?? new List<Game>())
                    Console.WriteLine("  " + game.IDGame + ": score " + game.Score + ", played " + game.Played + ", best " + game.Best);
            }

            // The Comment has no IDParent, so the service adds it as a root.
            string comment = new JavaScriptSerializer().Serialize(new Comment { Body = "Hello from " + Environment.MachineName });
            Print("Post comment", Util.UploadSomething("/platform/comment", comment, "POST", user, "device"));
            CommentsTreeResponse tree = Util.GetCommentsTree(user, "device");
            Print("Comments tree", tree.Status);
            foreach (CommentNode node in tree.CommentNodes ?? new List<CommentNode>())
                Console.WriteLine("  #" + node.ID + " " + node.SubmittedBy + ": " + node.name + " (" + node.nodes.Count + " replies)");

            // A game's install makes the user folder.
            Directory.CreateDirectory(ConfigurationReader.UserFilePath);
            // If the customer could not be read, the download falls back to blank.png.
            string photo = customer.MobileCustomer != null ? customer.MobileCustomer.Photo : "blank.png";
            Console.WriteLine("Download photo: " + Util.DownloadPhoto(photo, user) + " -> " + ConfigurationReader.UserFilePath + photo);

            Print("Activate licence", Util.ActivateLicense(user));
        }

        private static void Print(string step, Status status)
        {
            // The cast prints the StatusCode name. An id outside the enum prints as its number
            // twice.
            Console.WriteLine(step + ": " + (StatusCode)status.ID + " (" + status.ID + ") " + status.Description + (status.Result == null ? "" : ", result " + status.Result));
        }
    }
}
