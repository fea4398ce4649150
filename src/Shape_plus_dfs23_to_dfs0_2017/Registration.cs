using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace EvnoMex
{
    /// <summary>
    /// The licence check of a toolbox tool: only a registration code made for this tool and this machine's
    /// network card address gives the tool its full functionality; without one it is the trial version.
    /// </summary>
    public class Registration
    {
        public string[] ToolName;
        public string MacAddress;
        public string[] FilePath;
        public bool OkFullFunctionality;

        public Registration(string toolName)
        {
            ToolName = new[] { toolName };
            MacAddress = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .FirstOrDefault(a => a.Length > 0) ?? "";
        }

        /// <summary>The toolbox's folder for this user, made when missing.</summary>
        public static string GetGartenixToolboxPath()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Gartenix Toolbox");
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>Reads the tool's registration code from its file in the toolbox folder and checks it.</summary>
        public void VerifyCodeInFile()
        {
            string fileName = Path.Combine(GetGartenixToolboxPath(), ToolName[0] + ".reg");
            string code = File.Exists(fileName) ? File.ReadAllText(fileName).Trim() : "";
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(ToolName[0] + "|" + MacAddress));
                OkFullFunctionality = MacAddress.Length > 0 && code == BitConverter.ToString(hash, 0, 10).Replace("-", "");
            }
        }
    }
}
