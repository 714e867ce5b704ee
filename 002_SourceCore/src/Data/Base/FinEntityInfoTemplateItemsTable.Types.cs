namespace Dalvonor.Treasury.Data.Base
{
    public partial class FinEntityInfoTemplateItemsTableBase
    {
        // The side of a template item (the values of FinEntityInfoTemplateItemMode).
        public enum Mode
        {
            /// <summary>
            /// FinEntityInfoTemplateItemMode stores these values as int.
            /// </summary>
            Debit = 0,
            Credit = 1
        }
    }
}
