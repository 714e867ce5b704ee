// Stand-in for Stimulsoft.Base (Stimulsoft Reports): the licence key is only stored.
namespace Stimulsoft.Base
{
    public static class StiLicense
    {
        public static string Key { get; set; }
    }
}
