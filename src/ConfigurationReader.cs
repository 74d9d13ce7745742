/*
 * Static accessors for application paths and service addresses: folder paths come from the running
 * application's base directory or the user's application data folder, and web addresses come from
 * app settings with a built-in fallback.
 */
using System;
using System.Configuration;
using System.Security.Cryptography;

namespace Jalriren.Utility
{
    public class ConfigurationReader
    {
        private ConfigurationReader() { }
        
        public static string ApplicationPath
        {
            get
            {
            	var path = AppDomain.CurrentDomain.BaseDirectory;
            	
            	// A base directory ending in \Debug\ loses its last 10 characters, so
            	// C:\app\bin\Debug\ becomes C:\app\, and any other path is returned unchanged.
            	if (path.Length > 7)
            		if (path.Substring(path.Length-7, 7) == "\\Debug\\")
            			path = path.Substring(0, path.Length-10);
            		
                return path;
            }
        }
        public static string UserFilePath
        {
            get
            {
                return System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Jalriren\\Games\\";
            }
        }
        public static string ProfilePictures
        {
            get
            {
            	var path = AppDomain.CurrentDomain.BaseDirectory;
            	
            	if (path.Length > 7)
            		if (path.Substring(path.Length-7, 7) == "\\Debug\\")
            			path = path.Substring(0, path.Length-10);
            		
                return path + "\\images\\avatar\\";
            }
        }

        public static string ServiceAddress
        {
        	// Built by appending to SiteAddress, so that value must end with a slash.
        	get {return SiteAddress + "service/RestServiceIqg.svc/";
        	}
        }
        
        public static string SiteAddress
        {
        	// Falls back to the default when the key is absent.
        	get {return ConfigurationManager.AppSettings["SiteAddress"] ?? "https://games.example/";} 
        }
        
        public static DateTime DateMinValue()
        {
            return new DateTime(1753, 1, 1);
        }
    }
}
