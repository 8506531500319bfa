// STAND-IN: the market-maker part of the stand-in NorleLix API server (see ApiServer.cs).
using com.norlelix.api;

namespace MFServer {
    public partial class Session {
        public void handle(MassQuoteMessage msg) { unexpected(msg); }
        public void handle(CancelQuoteMessage msg) { unexpected(msg); }
        public void handle(RejectQuoteRequestMessage msg) { unexpected(msg); }
        public void handle(AcceptOrderMessage msg) { unexpected(msg); }
        public void handle(RejectOrderMessage msg) { unexpected(msg); }
    }
}
