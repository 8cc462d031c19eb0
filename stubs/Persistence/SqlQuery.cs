// Stand-in for the persistence framework Valvavel.Core.Persistence (not the real product): a query
// of compares joined with AND, its values given as parameters.
using System.Collections.Generic;
using System.Linq;

namespace Valvavel.Core.Persistence.SqlQuery
{
    public enum CompareOperator
    {
        Equal
    }

    public class EntityQuery
    {
        private readonly WherePhrase _wherePhrase = new WherePhrase();

        public WherePhrase WherePhrase
        {
            get { return _wherePhrase; }
        }
    }

    public class WherePhrase
    {
        private readonly TermCollection _terms = new TermCollection();

        public TermCollection Terms
        {
            get { return _terms; }
        }

        internal string Sql(SqlParameterCollection parameters)
        {
            if (_terms.Count == 0)
            {
                return string.Empty;
            }
            parameters.AddRange(_terms.Select((t, i) => new SqlParameter("@p" + i, t.Value)));
            return " WHERE " + string.Join(" AND ", _terms.Select((t, i) => t.Field.Name + " = @p" + i));
        }
    }

    public class TermCollection : List<Term>
    {
        public void AddCompare(IFieldInfo field, CompareOperator compareOperator, object value)
        {
            Add(new Term { Field = field, Value = value });
        }
    }

    public class Term
    {
        internal IFieldInfo Field;
        internal object Value;
    }
}
