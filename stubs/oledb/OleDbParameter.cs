// Stand-in for the Access engine (System.Data.OleDb): parameters. As with OleDb they bind by
// position: the n-th placeholder of the SQL ('?' or '@name') takes the n-th parameter added.
// Only the members the program calls are here.
using System;
using System.Collections.Generic;

namespace System.Data.OleDb
{
    public sealed class OleDbParameter
    {
        public OleDbParameter() { }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public sealed class OleDbParameterCollection
    {
        internal readonly List<OleDbParameter> items = new List<OleDbParameter>();

        public int Count { get { return items.Count; } }
        public OleDbParameter this[int index] { get { return items[index]; } }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            var p = new OleDbParameter(parameterName, value);
            items.Add(p);
            return p;
        }
    }
}
