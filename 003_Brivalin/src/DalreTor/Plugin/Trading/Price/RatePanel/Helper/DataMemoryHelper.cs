/*
 * Reads and writes per-user string settings through UserDataManager, each one keyed by the fixed
 * LOCATION_PARAM location, the logged-in user's name and the caller's key.
 */
using Brivalin.Common;
using Brivalin.Quariro.Utils.Managers;
using Brivalin.Quariro.Utils.Constants;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.Helper
{
    public class DataMemoryHelper
    {
        public static string GetData(string key)
        {
            var uo = UserDataManager.Instance.GetUserObject(LocalParams.LOCATION_PARAM, LocalEnv.UserInfo.UserName, key);
            // Returns null when nothing is stored for this user and key, so callers must handle a
            // missing setting.
            if (uo != null)
                return uo.Value;
            return null;
        }

        public static void SetData(string key, string value)
        {
            UserDataObject uo = new UserDataObject();
            uo.Location = LocalParams.LOCATION_PARAM;
            uo.UserName = LocalEnv.UserInfo.UserName;
            uo.Key = key;
            uo.Value = value;
            UserDataManager.Instance.SaveUserObject(uo);
        }
    }
}
