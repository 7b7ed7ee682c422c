/*
 * Holds one posting record as plain strings: bank, account, trade date, fee type, action and
 * amount, comments, operator, approver, a name and an error text. Every property simply reads or
 * writes its backing field with no validation or conversion, so amounts and dates stay unparsed
 * text.
 */
namespace Brivalin.YG.Plugin.Settlement.model
{
    public class PostingImport
    {
        private string name;

        /// <summary>
        /// Account, trade date, the three fee fields and operator start as empty strings, so
        /// reading them before assignment never yields null.
        /// </summary>
        private string _account = "";
        private string _tradeDate = "";
        private string _feeType = "";
        private string _feeAction = "";
        private string _feeAmount = "";
        /// <summary>
        /// Comments and approver have no initializer and read as null until set.
        /// </summary>
        private string _comments;
        private string _operatedBy = "";
        private string _approvedBy;

        private string bank;
        public string Bank
        {
            get { return bank; }
            set { bank = value; }
        }

        public string Account
        {
            get { return _account; }
            set { _account = value; }
        }
        public string TradeDate
        {
            get { return _tradeDate; }
            set { _tradeDate = value; }
        }
        public string FeeType
        {
            get { return _feeType; }
            set { _feeType = value; }
        }
        public string FeeAction
        {
            get { return _feeAction; }
            set { _feeAction = value; }
        }
        public string FeeAmount
        {
            get { return _feeAmount; }
            set { _feeAmount = value; }
        }
        public string Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }
        public string OperatedBy
        {
            get { return _operatedBy; }
            set { _operatedBy = value; }
        }
        public string ApprovedBy
        {
            get { return _approvedBy; }
            set { _approvedBy = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Error starts null and nothing in this class sets it; only callers fill it.
        /// </summary>
        private string error;
        public string Error
        {
            get { return error; }
            set { error = value; }
        }
    }
}
