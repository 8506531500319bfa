// STAND-IN: the market-data part of the stand-in NorleLix API server (see ApiServer.cs).
using com.norlelix.api;

namespace MFServer {
    public partial class Session {
        public void handle(RequestSnapshotMessage msg) { unexpected(msg); }
        public void handle(BatchRegisterMessage msg) { unexpected(msg); }
        public void handle(BatchUnregisterMessage msg) { unexpected(msg); }
    }
}
