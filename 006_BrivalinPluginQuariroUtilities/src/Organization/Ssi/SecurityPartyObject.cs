/*
 * Carries four strings for a security party. The constructor takes all four at once, and each one
 * can be read or replaced through its property afterwards.
 */
namespace Brivalin.Plugin.Quariro.Utilities.Organization.Ssi
{
    public class SecurityPartyObject
    {
        private string _Title;
        private string _Intermediary;
        private string _Beneficiary;
        private string _Depository;

        public string Title
        {
            get => _Title;
            set => _Title = value;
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

        public string Depository
        {
            get => _Depository;
            set => _Depository = value;
        }

        /// <summary>
        /// Stores each argument through its setter without checks, keeping null or empty values.
        /// Unlike the cash party, there is no agent bank, and depository comes last, after
        /// beneficiary.
        /// </summary>
        public SecurityPartyObject(string title, string intermediary, string beneficiary, string depository)
        {
            Title = title;
            Intermediary = intermediary;
            Beneficiary = beneficiary;            
            Depository = depository;
        }
    }
}
