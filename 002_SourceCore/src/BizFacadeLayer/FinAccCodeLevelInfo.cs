namespace Dalvonor.Treasury.BizFacadeLayer
{
    // A level of the account code: its name and its number of digits.
    public class FinAccCodeLevelInfo
    {
        public string LevelName { get; set; }
        public int LevelLen { get; set; }
    }
}
