namespace Dalvonor.QUARERIO.SharedGeneralLedger.FinTempDocs
{
    // The sides of a voucher template item, in the values that FinEntityInfoTemplateItemMode stores (0 debit, 1 credit).
    public static class FinTempDocItemEditor
    {
        public enum ItemModes
        {
            Deptor,
            Creditor
        }
    }
}
