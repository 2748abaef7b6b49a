// Stand-in for the commercial Janus grid (Janus.Windows.GridEX), written from the program's calls:
// a filter condition on a column, joined with further conditions by And/Or.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Janus.Windows.GridEX
{
    public class GridEXFilterCondition
    {
        readonly List<KeyValuePair<LogicalOperator, GridEXFilterCondition>> conditions =
            new List<KeyValuePair<LogicalOperator, GridEXFilterCondition>>();

        public GridEXFilterCondition() { }

        public GridEXFilterCondition(GridEXColumn column, ConditionOperator conditionOperator, object value1)
        {
            Column = column;
            ConditionOperator = conditionOperator;
            Value1 = value1;
        }

        public GridEXColumn Column { get; set; }
        public ConditionOperator ConditionOperator { get; set; }
        public object Value1 { get; set; }

        public void AddCondition(GridEXFilterCondition condition) { AddCondition(LogicalOperator.And, condition); }

        public void AddCondition(LogicalOperator logicalOperator, GridEXFilterCondition condition)
        {
            conditions.Add(new KeyValuePair<LogicalOperator, GridEXFilterCondition>(logicalOperator, condition));
        }

        /// <summary>True, false, or null when the condition holds no test at all.</summary>
        internal bool? Evaluate(GridEXRow row)
        {
            bool? result = Column == null ? (bool?)null : Test(row);
            foreach (KeyValuePair<LogicalOperator, GridEXFilterCondition> c in conditions)
            {
                bool? next = c.Value.Evaluate(row);
                if (next == null) continue;
                if (result == null) result = next;
                else result = c.Key == LogicalOperator.And ? result.Value && next.Value : result.Value || next.Value;
            }
            return result;
        }

        bool Test(GridEXRow row)
        {
            object value = row.GetValue(Column);
            string text = value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
            string wanted = Value1 == null ? "" : Convert.ToString(Value1, CultureInfo.InvariantCulture);
            switch (ConditionOperator)
            {
                case ConditionOperator.Equal: return Compare(text, wanted) == 0;
                case ConditionOperator.NotEqual: return Compare(text, wanted) != 0;
                case ConditionOperator.GreaterThan: return Compare(text, wanted) > 0;
                case ConditionOperator.BeginsWith: return text.StartsWith(wanted, StringComparison.OrdinalIgnoreCase);
                case ConditionOperator.Contains: return text.IndexOf(wanted, StringComparison.OrdinalIgnoreCase) >= 0;
            }
            return false;
        }

        /// <summary>Compares as numbers when both sides are numbers, else as text ignoring case.</summary>
        internal static int Compare(string a, string b)
        {
            double x, y;
            if (double.TryParse(a, NumberStyles.Any, CultureInfo.InvariantCulture, out x)
                && double.TryParse(b, NumberStyles.Any, CultureInfo.InvariantCulture, out y))
                return x.CompareTo(y);
            return string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
