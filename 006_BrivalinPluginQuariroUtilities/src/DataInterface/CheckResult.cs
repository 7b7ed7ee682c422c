/*
 * Merges several check results into one: Success stays true only if every result succeeded,
 * messages are concatenated, and the latest non-empty CaptureAmount wins.
 */
namespace Brivalin.Plugin.Quariro.Utilities.DataInterface
{
    public class CheckResult
    {
        public bool Success = true;
        public string Message = "";
        public string CaptureAmount = "";

        public void AppendMsg(CheckResult result)
        {
            Success = Success && result.Success;
            Message += result.Message;
            if (!string.IsNullOrEmpty(result.CaptureAmount)) CaptureAmount = result.CaptureAmount;
        }
    }
}
