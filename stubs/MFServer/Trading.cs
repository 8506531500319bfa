// STAND-IN: the trading part of the stand-in NorleLix API server (see ApiServer.cs).
using com.norlelix.api;

namespace MFServer {
    public partial class Session {
        public void handle(SubmitOrderMessage msg) { unexpected(msg); }
        public void handle(ModifyOrderMessage msg) { unexpected(msg); }
        public void handle(CancelOrderMessage msg) { unexpected(msg); }
        public void handle(CancelAllOrderMessage msg) { unexpected(msg); }
        public void handle(ReplayMessage msg) { unexpected(msg); }
    }
}
