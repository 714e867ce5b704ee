// Stand-in for Janus.Data (Janus Systems): base of the elements kept in Janus collections (GridEX columns).
using System.Collections;

namespace Janus.Data
{
    public class JanusCollectionElement
    {
        internal IList Owner;

        public int Index
        {
            get { return Owner == null ? -1 : Owner.IndexOf(this); }
        }
    }
}
