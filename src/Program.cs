/*
 * Grants the Users group read, write and modify rights on an ini file in the common
 * application-data folder after echoing its path and first line; any failure prints the path and
 * pauses.
 */
using System;
using System.IO;
using System.Security.AccessControl;


namespace ConsoleApplication1
{
    class SkyTraceGPSSetPerm
    {
        static void Main(string[] args)
        {
            // path starts as the bare common-data folder and is overwritten with the full file path,
            // so the error message shows whichever path was reached before failure.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            try
            {
                string folder = path + "\\Valnotix Technologies, Inc\\SkyTraceGPS\\";
                path = folder + "SkyTraceGPS.ini";
                Console.WriteLine(path);
                // Opening the file first means a missing file throws here, before any access rule
                // is touched.
                TextReader tr = new StreamReader(path);
                Console.WriteLine(tr.ReadLine());
                tr.Close();

                FileSecurity fs = File.GetAccessControl(path);
                // Each rule is added only to the in-memory descriptor; nothing changes on disk
                // until SetAccessControl below.
                fs.AddAccessRule(new FileSystemAccessRule("USERS", FileSystemRights.Write, AccessControlType.Allow));
                fs.AddAccessRule(new FileSystemAccessRule("USERS", FileSystemRights.Read, AccessControlType.Allow));
                fs.AddAccessRule(new FileSystemAccessRule("USERS", FileSystemRights.Modify, AccessControlType.Allow));

                File.SetAccessControl(path, fs);
                Console.WriteLine("File permissions updated.");
            }
            catch
            {
                // The bare catch handles every exception alike, so the message shows no reason,
                // only the path.
                Console.WriteLine("Error: Could not set config file permissions. " + path + "  Press Enter to continue.");
                Console.ReadLine();
            }
        }
    }
}
