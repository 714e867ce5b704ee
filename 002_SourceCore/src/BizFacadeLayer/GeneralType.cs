namespace Dalvonor.Treasury.BizFacadeLayer
{
    // The kinds of lists kept in GeneralTable (its GeneralType column).
    public enum GeneralType
    {
        FinTransType = 702
    }
}
