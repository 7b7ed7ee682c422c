/*
 * Carries one limit-monitor record as a mutable property bag: fourteen string fields that start as
 * empty strings and one integer ColorFlag that starts at 0. Each public property reads or writes
 * its backing field directly, with no parsing, validation or change notification, so the format
 * and meaning of every value is left to the code that fills and reads it. It has only public
 * read/write properties and the implicit public parameterless constructor, which is what
 * XmlSerializer, as wrapped by XmlObject, needs to turn a Record into XML and back.
 */
namespace Brivalin.Plugin.Quariro.Rk.LimitMonitor.DailySettlementLimit
{
    public class Record
    {
        /// <summary>
        /// Fields start as empty strings, so a new Record never returns null, but every setter
        /// stores whatever it is given, null included.
        /// </summary>
        private string m_ID = "";
        private string m_RiskDate = "";
        /// <summary>
        /// Quantities such as Available, Used and Allocation are kept as text, and nothing here
        /// checks that they hold numbers.
        /// </summary>
        private string m_Available = "";
        private string m_Used = "";
        private string m_Allocation = "";
        private string m_Counterparty = "";
        private string m_CtpyType = "";
        private string m_Folder = "";
        private string m_Cur = "";
        private string m_User = "";
        private string m_UserType = "";
        private string m_LimitCoverage = "";
        private string m_HoldLimit = "";
        private string m_Currency = "";
        private int m_ColorFlag = 0;
        public int ColorFlag
        {
            get { return m_ColorFlag; }
            set { m_ColorFlag = value; }
        }
        public string HoldLimit
        {
            get { return m_HoldLimit; }
            set { m_HoldLimit = value; }
        }
        public string Currency
        {
            get { return m_Currency; }
            set { m_Currency = value; }
        }
        public string ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        public string RiskDate
        {
            get { return m_RiskDate; }
            set { m_RiskDate = value; }
        }
        public string Available
        {
            get { return m_Available; }
            set { m_Available = value; }
        }
        public string Used
        {
            get { return m_Used; }
            set { m_Used = value; }
        }
        public string Allocation
        {
            get { return m_Allocation; }
            set { m_Allocation = value; }
        }
        public string Counterparty
        {
            get { return m_Counterparty; }
            set { m_Counterparty = value; }
        }
        public string CtpyType
        {
            get { return m_CtpyType; }
            set { m_CtpyType = value; }
        }
        public string Folder
        {
            get { return m_Folder; }
            set { m_Folder = value; }
        }
        /// <summary>
        /// Cur and Currency are separate fields, so setting one leaves the other unchanged.
        /// </summary>
        public string Cur
        {
            get { return m_Cur; }
            set { m_Cur = value; }
        }
        public string User
        {
            get { return m_User; }
            set { m_User = value; }
        }
        public string UserType
        {
            get { return m_UserType; }
            set { m_UserType = value; }
        }
        public string LimitCoverage
        {
            get { return m_LimitCoverage; }
            set { m_LimitCoverage = value; }
        }




    }
}
