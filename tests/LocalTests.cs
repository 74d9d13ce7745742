/*
 * Checks the parts of Jalriren.Utility that run without a listening service: both key pairs and
 * Base64, this machine's id and OS, the user32 calls, Shuffle and the configured settings. The
 * last test depends on nothing listening at ServiceAddress while it runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Jalriren.Utility;
using Xunit;

namespace Jalriren.Utility.Tests
{
    /// <summary>
    /// What needs no service: the keys and Base64, this machine, user32, Shuffle and the
    /// settings.
    /// </summary>
    public class LocalTests
    {
        [Fact]
        public void EncryptionRoundTripsAndTheTwoKeysDiffer()
        {
            string udid = "4F2A9C1E";

            // Each key pair must round-trip.
            Assert.Equal(udid, Util.Decrypt(Util.Encrypt(udid)));
            Assert.Equal(udid, Util.DecryptLicensed(Util.EncryptLicensed(udid)));
            // The two keys give different output for the same UDID.
            Assert.NotEqual(Util.Encrypt(udid), Util.EncryptLicensed(udid));
            // Non-ASCII letters must survive the Base64 round trip.
            Assert.Equal("Ñandú 7", Util.DecodeFrom64(Util.EncodeTo64("Ñandú 7")));
        }

        [Fact]
        public void ThisMachineHasAVolumeSerialAndAnOs()
        {
            // The id is eight upper-case hex digits. It must stay the same across calls, because
            // device keys and registrations are matched on it.
            Assert.Matches("^[0-9A-F]{8}$", Util.GetUDID());
            Assert.Equal(Util.GetUDID(), Util.GetUDID());
            Assert.Matches(" (32|64)bit$", Util.GetDeviceOS());
        }

        [Fact]
        public void AnimateMenuNeedsAWindow()
        {
            // A nonzero handle gives true and a zero handle gives false.
            Assert.True(Util.AnimateMenu(new IntPtr(1), 200, Util.AW_SLIDE | Util.AW_HOR_POSITIVE));
            Assert.False(Util.AnimateMenu(IntPtr.Zero, 200, Util.AW_BLEND));
        }

        [Fact]
        public void WallpaperIsSetOnlyFromAnImageThatExists()
        {
            // GetTempFileName creates the file, so this path exists. The ".missing" suffix names
            // one that does not.
            string image = Path.GetTempFileName();
            try
            {
                int flags = Util.SPIF_UPDATEINIFILE | Util.SPIF_SENDCHANGE;
                Assert.NotEqual(0, Util.SystemParametersInfo(Util.SPI_SETDESKWALLPAPER, 0, image, flags));
                Assert.Equal(0, Util.SystemParametersInfo(Util.SPI_SETDESKWALLPAPER, 0, image + ".missing", flags));
            }
            finally
            {
                File.Delete(image);
            }
        }

        [Fact]
        public void ShuffleKeepsTheSameItems()
        {
            List<int> tiles = Enumerable.Range(1, 50).ToList();

            // The order after shuffling is random, so sorting back only proves that no tile was
            // lost or duplicated.
            tiles.Shuffle();

            Assert.Equal(Enumerable.Range(1, 50), tiles.OrderBy(t => t));
        }

        [Fact]
        public void ServiceAddressFollowsTheSiteAddressSetting()
        {
            // These values follow the SiteAddress setting, and ServiceAddress appends the service
            // path to it.
            Assert.Equal("http://127.0.0.1:18731/", ConfigurationReader.SiteAddress);
            Assert.Equal("http://127.0.0.1:18731/service/RestServiceIqg.svc/", ConfigurationReader.ServiceAddress);
            Assert.EndsWith("\\Jalriren\\Games\\", ConfigurationReader.UserFilePath);
            Assert.Equal(new DateTime(1753, 1, 1), ConfigurationReader.DateMinValue());
        }

        [Fact]
        public void AServiceCallWithNothingListeningReturnsAnError()
        {
            // With nothing listening, the call returns an Error status whose Description starts
            // with "Error: ", instead of throwing.
            Status status = Util.LoginUser("ana", "secret", Util.Encrypt("4F2A9C1E"));

            Assert.Equal((int)StatusCode.Error, status.ID);
            Assert.StartsWith("Error: ", status.Description);
        }
    }
}
