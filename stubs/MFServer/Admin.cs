// STAND-IN: the admin part of the stand-in NorleLix API server (see ApiServer.cs).
using com.norlelix.api;

namespace MFServer {
    public partial class Session {
        public void handle(LockUserMessage msg) { unexpected(msg); }
        public void handle(TradeLimitDataMessage msg) { unexpected(msg); }
    }
}
