// Stand-in for the Ats query condition (table, field/value/operator triples, order, page) sent to the data servers
using System.Collections.Generic;
using Ats.Foundation.Utils.Condition;

namespace Ats.Foundation.Condition
{
    /// <summary>Conditions without GroupName must all hold; conditions sharing a GroupName hold together, and one group must hold (OR between groups).</summary>
    public partial class Condition
    {
        public string TableName { get; set; }
        public List<ConditionInfo> ConditionInfos { get; set; } = new List<ConditionInfo>();
        public List<OrderInfo> OrderInfos { get; set; } = new List<OrderInfo>();
        public bool Page { get; set; }
        /// <summary>1-based page number.</summary>
        public int PageIndex { get; set; } = 1;
        public int PageSize { get; set; }

        public Condition AndCondition(ConditionInfo info)
        {
            if (info != null) ConditionInfos.Add(info);
            return this;
        }

        public Condition AndCondition(string fieldName, object fieldValue, ConditionOperator conditionOperator = ConditionOperator.Equal, bool isAddStringValueChar = true)
        {
            return AndCondition(new ConditionInfo(fieldName, fieldValue, conditionOperator, isAddStringValueChar));
        }
    }

    public partial class ConditionInfo
    {
        public ConditionInfo() { }
        public ConditionInfo(string fieldName, object fieldValue, ConditionOperator conditionOperator = ConditionOperator.Equal, bool isAddStringValueChar = true)
        {
            FieldName = fieldName;
            FieldValue = fieldValue;
            ConditionOperator = conditionOperator;
            IsAddStringValueChar = isAddStringValueChar;
        }

        public string FieldName { get; set; }
        public object FieldValue { get; set; }
        public ConditionOperator ConditionOperator { get; set; }
        /// <summary>Whether a SQL server would quote the value; no effect on matching.</summary>
        public bool IsAddStringValueChar { get; set; } = true;
        public string GroupName { get; set; }
        /// <summary>Rows whose field is empty fail the test (as every comparison here already treats them).</summary>
        public bool ExcludeIfEmpty { get; set; }
    }

    public enum ConditionOperator
    {
        Equal = 0, EqualTo = Equal, Equel = Equal, Equals = Equal, EQUAL = Equal, EQ = Equal, EqualsTo = Equal,
        NotEqual, NotEquals = NotEqual, NoEquals = NotEqual, Inequal = NotEqual,
        GreaterThan,
        GreaterThanOrEqual, GreaterOrEqual = GreaterThanOrEqual, GreaterThanorEqualTo = GreaterThanOrEqual, MoreThanEqual = GreaterThanOrEqual,
        GreatEqual = GreaterThanOrEqual, GreaterEqualThan = GreaterThanOrEqual, GreaterThanEquals = GreaterThanOrEqual, GreaterEqual = GreaterThanOrEqual,
        LessThan,
        LessOrEqual, LessThanEqual = LessOrEqual, LessEqual = LessOrEqual, LessThanorEqualTo = LessOrEqual, LessEqualThan = LessOrEqual, LE = LessOrEqual,
        In, IN = In,
        NotIn,
        Like, LIKE = Like, Ong = Like,
        IsNull, EqualNull = IsNull, Is = IsNull,
        IsNotNull, NONULL = IsNotNull,
    }
}
