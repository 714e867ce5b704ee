// Stand-in for Shaar.ActiveLock0..4 (Shaar licence locks): no lock is present, so every check refuses.
namespace Shaar.ActiveLock0
{
    public enum ActiveLock0Type
    {
        Open,
        Close
    }

    public static class Main
    {
        public static ActiveLock0Type Go()
        {
            return ActiveLock0Type.Close;
        }
    }
}

namespace Shaar.ActiveLock1
{
    public enum ActiveLock1Type
    {
        Open,
        Close
    }

    public static class Main
    {
        public static ActiveLock1Type OpenLockFile()
        {
            return ActiveLock1Type.Close;
        }
    }
}

namespace Shaar.ActiveLock2
{
    public enum ActiveLock2Type
    {
        Open,
        Close
    }

    public static class Main
    {
        public static ActiveLock2Type OpenLock()
        {
            return ActiveLock2Type.Close;
        }
    }
}

namespace Shaar.ActiveLock3
{
    public enum ActiveLock3Type
    {
        NoTampering,
        Tampering
    }

    public static class Main
    {
        public static ActiveLock3Type Open()
        {
            return ActiveLock3Type.Tampering;
        }
    }
}

namespace Shaar.ActiveLock4
{
    public enum ActiveLock4Type
    {
        Open,
        Close
    }

    public static class Main
    {
        public static ActiveLock4Type Start()
        {
            return ActiveLock4Type.Close;
        }
    }
}
