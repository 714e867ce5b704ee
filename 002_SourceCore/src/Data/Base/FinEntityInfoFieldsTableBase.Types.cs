namespace Dalvonor.Treasury.Data.Base
{
    public partial class FinEntityInfoFieldsTableBase
    {
        // What a field of an entity serves for in a voucher template (the values of FinEntityFieldType).
        public enum FinEntityFieldTypes
        {
            /// <summary>
            /// The values 3 and 4 have no name here. Casting them still gives a value with no named
            /// member.
            /// </summary>
            GroupValue = 1,
            Requested = 2,
            AccountCode = 5,
            Center = 6
        }
    }
}
