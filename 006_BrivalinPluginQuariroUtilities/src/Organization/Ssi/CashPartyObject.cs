/*
 * Carries four strings for a cash party. The constructor takes all four at once, and each one can
 * be read or replaced through its property afterwards.
 */
namespace Brivalin.Plugin.Quariro.Utilities.Organization.Ssi
{
    public class CashPartyObject
    {
        private string _Title;
        private string _AgentBank;
        private string _Intermediary;
        private string _Beneficiary;

        public string Title
        {
            get => _Title;
            set => _Title = value;
        }

        public string AgentBank
        {
            get => _AgentBank;
            set => _AgentBank = value;
        }

        public string Intermediary
        {
            get => _Intermediary;
            set => _Intermediary = value;
        }

        public string Beneficiary
        {
            get => _Beneficiary;
            set => _Beneficiary = value;
        }

        /// <summary>
        /// Stores each argument through its setter without checks, so null or empty values are kept
        /// as given. The argument order is title, agent bank, intermediary, beneficiary.
        /// </summary>
        public CashPartyObject(string title, string agentBank, string intermediary, string beneficiary)
        {
            Title = title;
            AgentBank = agentBank;
            Intermediary = intermediary;
            Beneficiary = beneficiary;
        }
    }
}
