// Stand-in for the platform's signed request wrapper: a request body (JSON) with the signed-in user's login details, as the servers' request methods take it
using System;
using System.Collections.Generic;

namespace Brivalin.Common.Encrypt
{
    public static partial class EncryptHelper
    {
        /// <summary>Keys: UserName, SessionId, Location (from the host settings), RequestTime (yyyyMMdd HH:mm:ss) and Data (the JSON as given).</summary>
        public static Dictionary<string, object> getLoginInfo(string json)
        {
            return new Dictionary<string, object>
            {
                { "UserName", LocalEnv.UserInfo.UserName },
                { "SessionId", LocalEnv.UserInfo.SessionId },
                { "Location", LocalEnv.SystemEnv.GetEnvironment("Location") },
                { "RequestTime", DateTimeEx.ServerTime.ToString("yyyyMMdd HH:mm:ss") },
                { "Data", json },
            };
        }
    }
}
