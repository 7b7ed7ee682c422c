// Stand-in for the platform's generic server tasks (service keys) and password encryption
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Ats.Foundation.Message;
using Ats.Message;
using Brivalin.Common;

namespace Brivalin.Quariro.Utils.Public
{
    /// <summary>Keys of the server tasks run through BaseCommonService.</summary>
    public static partial class ServiceKey
    {
        public const string GetAllPairs = "GetAllPairs", GetAllTenors = "GetAllTenors", P46010101 = "P46010101", P46010102 = "P46010102", P46010103 = "P46010103", P46010104 = "P46010104", P46010105 = "P46010105", P46010115 = "P46010115",
            QUERY_SEC_VALUE_GROUP_TYPE = "QUERY_SEC_VALUE_GROUP_TYPE";
    }

    /// <summary>Runs a server task: service "BaseCommonService", method = the key, arguments "name=value" (served by handlers registered with Ats.Foundation.Message.ServersHelper.Register).</summary>
    public static partial class BaseCommonService
    {
        public const string Service = "BaseCommonService";

        public static ATSFeedMessage ExcuteTask(string key) { return ExcuteTask(key, null); }

        public static ATSFeedMessage ExcuteTask(string key, IDictionary<string, string> parameters)
        {
            var args = (parameters ?? new Dictionary<string, string>()).Select(p => p.Key + "=" + p.Value).ToArray();
            return ServersHelper.GetResultAtsFeedMSG(null, Service, key, false, args);
        }
    }
}

namespace Brivalin.Quariro.Utils.Public.PassWordUtils
{
    /// <summary>Password encryption (AES, key from the host settings param PasswordKey); passwords must have 6 to 12 characters.</summary>
    public partial class Password
    {
        public const int MinLength = 6, MaxLength = 12;
        static readonly Password instance = new Password();
        public static Password Init() { return instance; }

        static Aes Cipher()
        {
            var aes = Aes.Create();
            var key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(LocalEnv.Value("param", "PasswordKey") ?? ""));
            aes.Key = key;
            aes.IV = key.Take(16).ToArray();
            return aes;
        }

        /// <summary>The encrypted password (Base64); errorCode 0, or -1 when shorter than 6, -2 when longer than 12 characters (then null).</summary>
        public string EncryptPWD(string plain, out int errorCode)
        {
            plain = plain ?? "";
            errorCode = plain.Length < MinLength ? -1 : plain.Length > MaxLength ? -2 : 0;
            if (errorCode != 0) return null;
            using (var aes = Cipher()) using (var e = aes.CreateEncryptor())
            {
                var b = Encoding.UTF8.GetBytes(plain);
                return Convert.ToBase64String(e.TransformFinalBlock(b, 0, b.Length));
            }
        }

        public string Decrypt(string encrypted)
        {
            if (string.IsNullOrEmpty(encrypted)) return "";
            using (var aes = Cipher()) using (var d = aes.CreateDecryptor())
            {
                var b = Convert.FromBase64String(encrypted);
                return Encoding.UTF8.GetString(d.TransformFinalBlock(b, 0, b.Length));
            }
        }
    }
}
