// Stand-in for Stimulsoft.Report.Dictionary (Stimulsoft Reports): the report's variables; a variable is created when first named,
// since the .mrt layout that would declare it is not read.
using System.Collections.Generic;

namespace Stimulsoft.Report.Dictionary
{
    public class StiDictionary
    {
        private readonly StiVariablesCollection variables = new StiVariablesCollection();

        public StiVariablesCollection Variables { get { return variables; } }
    }

    public class StiVariablesCollection
    {
        private readonly List<StiVariable> items = new List<StiVariable>();

        public StiVariable this[string name]
        {
            get
            {
                StiVariable variable = items.Find(v => v.Name == name);
                if (variable == null)
                {
                    variable = new StiVariable(name);
                    items.Add(variable);
                }
                return variable;
            }
        }

        internal List<StiVariable> Items { get { return items; } }
    }

    public class StiVariable
    {
        internal StiVariable(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
        public object Value { get; set; }
    }
}
