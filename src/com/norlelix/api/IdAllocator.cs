using System.Collections.Generic;

namespace com.norlelix.api {
    /**
     * Allocates unique order ids: the session id in the bits above the low counter bits.
     * Remembers the ids it handed out until they are removed.
     */
    public class IdAllocator {
        private readonly long _base;
        private readonly long _mask;
        private long _counter = 0;
        private readonly HashSet<long> _allocated = new HashSet<long>();

        public IdAllocator(int sessionID, int counterBits) {
            _base = (long)sessionID << counterBits;
            _mask = (1L << counterBits) - 1;
        }

        public long allocate() {
            long id = _base | (++_counter & _mask);
            _allocated.Add(id);
            return id;
        }

        public bool contains(long id) {
            return _allocated.Contains(id);
        }

        public void remove(long id) {
            _allocated.Remove(id);
        }
    }
}
