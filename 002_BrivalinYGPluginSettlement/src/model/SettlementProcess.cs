/*
 * Extends the batch-task model with four string properties: TaskStatus, Retry1, Detail and Pass.
 * Each is a plain get/set over its own private field, with no checks or defaults.
 */
using Ats.Model.Settlement;
using System.Threading.Tasks;

namespace Brivalin.YG.Plugin.Settlement.model
{
    public class SettlementProcess : YmStlBatchTask
    {
        private string retry1;
        public string TaskStatus { get => taskStatus; set => taskStatus = value; }
        public string Retry1 { get => retry1; set => retry1 = value; }
        public string Detail { get => detail; set => detail = value; }
        public string Pass { get => pass; set => pass = value; }

        private string detail;
        private string pass;
        private string taskStatus;
    }
}
