using System;

namespace com.norlelix.api {
    /** The current time in nanoseconds since 1970-01-01 UTC. */
    public static class HighResolutionDateTime {
        public static long UtcNow {
            get { return (DateTime.UtcNow.Ticks - DateTime.UnixEpoch.Ticks) * 100; }
        }
    }
}
