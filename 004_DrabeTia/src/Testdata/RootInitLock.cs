namespace DrabeTia.Testdata
{
    public class RootInitLock
    {
        private static RootInitLock _instance;

        // Having a single instance of the root means that we can have a single static object to lock around
        public static object LockObject
        {
            get
            {
                // The instance is created lazily and published atomically, so callers that reach this first
                // from several threads at once all get the same one.
                if (_instance == null) { System.Threading.Interlocked.CompareExchange(ref _instance, new RootInitLock(), null); }
                return _instance._lockObject;
            }
        }

        private object _lockObject = new();

        private RootInitLock()
        { }
    }
}
