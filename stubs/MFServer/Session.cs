// STAND-IN: one client connection of the stand-in NorleLix API server (see ApiServer.cs).
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using com.norlelix.api;

namespace MFServer {
    /**
     * One client connection: reads messages with the library's ProtoByteBuffer and Protocol, and
     * handles them under the server's lock. The handlers of each part of the server are in the
     * files beside this one.
     */
    public partial class Session : IMessageHandler {
        private readonly ApiServer server;
        private readonly Socket _socket;
        private readonly ProtoByteBuffer _in = new ProtoByteBuffer(1 << 20);
        private readonly ProtoByteBuffer _out = new ProtoByteBuffer(1 << 20);
        private string _signature;
        private volatile bool _closed;

        /** The logged-in user; null before login. */
        internal User user;
        internal int sessionID;
        /** What this session subscribed to. */
        internal readonly List<Subscription> subs = new List<Subscription>();

        public Session(ApiServer server, Socket socket) {
            this.server = server;
            _socket = socket;
            _socket.NoDelay = true;
        }

        internal void start() {
            new Thread(readLoop) { IsBackground = true, Name = "MFServer session" }.Start();
        }

        private void readLoop() {
            try {
                while (!_closed) {
                    int n = _socket.Receive(_in.array(), _in.position(), _in.remaining(), SocketFlags.None);
                    if (n == 0) {
                        break;
                    }
                    _in.byteStream.Position += n;
                    _in.flip();
                    while (!_closed && _in.readMessageHeader()) {
                        IMessage msg = Protocol.create(_in.msgType, _in);
                        if (msg == null) {
                            throw new InvalidOperationException("Could not decode message type " + _in.msgType);
                        }
                        lock (server.sync) {
                            Protocol.dispatch(msg, this);
                        }
                    }
                    _in.compact();
                }
            } catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException) {
                if (!_closed) {
                    server.print("session " + sessionID + ": " + e.Message);
                }
            }
            close();
        }

        /** Sends a message to this client; a failed write closes the session. */
        internal void send(IMessage msg) {
            if (_closed) {
                return;
            }
            lock (_out) {
                try {
                    msg.serialize(_out);
                    _out.flip();
                    _socket.Send(_out.array(), 0, _out.remaining(), SocketFlags.None);
                } catch (Exception e) when (e is SocketException || e is ObjectDisposedException) {
                    _closed = true;
                }
            }
        }

        /** Ends the session: the user may log in again. */
        internal void close() {
            lock (server.sync) {
                if (server.sessions.Remove(this) && user != null) {
                    server.print("logout " + user.name);
                    sessionClosed();
                }
                _closed = true;
            }
            try {
                _socket.Shutdown(SocketShutdown.Both);
            } catch (Exception) {
                // already gone
            }
            _socket.Close();
        }

        partial void sessionClosed();

        private void unexpected(IMessage msg) {
            server.print("unexpected from " + (user == null ? "?" : user.name) + ": " + msg);
        }

        private static long now() {
            return MFUtil.now();
        }

        #region Session
        public void handle(VersionMessage msg) {
            _signature = msg.signature;
        }

        public void handle(ClientConnectMessage msg) {
            User u;
            server.users.TryGetValue(msg.user ?? "", out u);
            ConnectionResponse result = ConnectionResponse.SUCCESS;
            if (!server.signature.Equals(_signature)) {
                result = ConnectionResponse.FAILED_INCOMPATIBLE_PROTOCOL;
            } else if (u == null) {
                result = ConnectionResponse.FAILED_INVALID_USER;
            } else if (u.password != msg.password) {
                result = ConnectionResponse.FAILED_INVALID_PASSWORD;
            } else if (server.sessions.Exists(s => s.user == u)) {
                result = ConnectionResponse.FAILED_USER_ALREADY_CONNECTED;
            } else if (u.locked) {
                result = ConnectionResponse.FAILED_USER_LOCKED;
            } else if (server.systemLocked && u.type != UserType.ADMIN) {
                result = ConnectionResponse.FAILED_SYSTEM_LOCKED;
            }
            server.print("login " + msg.user + ": " + result);
            if (result != ConnectionResponse.SUCCESS) {
                send(new ConnectResponseMessage { connectionResponse = result, text = result.ToString(), sessionID = -1, userType = UserType._INVALID });
                _closed = true;
                _socket.Shutdown(SocketShutdown.Send);
                return;
            }
            user = u;
            sessionID = server.nextSessionID();
            send(new ConfigMessage(new List<APIFeed>(server.feeds.Values).ToArray()));
            loggedIn();
            send(new ConnectResponseMessage { connectionResponse = result, text = "", sessionID = sessionID, userType = u.type });
        }

        /** What a part of the server sends on login, before the connect response. */
        partial void loggedIn();

        public void handle(ClientDisconnectMessage msg) {
            close();
        }

        public void handle(RuThereMessage msg) {
            send(new ImHereMessage { dpdSeqNo = msg.dpdSeqNo, timeApiClient = msg.timeApiClient, timeApiServer = now() });
        }

        public void handle(InsertLogMessage msg) {
            server.print("log " + user?.name + " " + msg.level + ": " + msg.description);
        }

        public void handle(TestMessage msg) {
            server.print("test " + user?.name + ": " + msg.test);
        }

        public void handle(JsonFromClient msg) {
            server.print("json " + user?.name + ": " + msg.contents);
        }
        #endregion

        #region Subscriptions
        internal bool subscribed(APIType type, int feedID, int marketID) {
            return subs.Exists(s => s.apiType == type && s.feedID == feedID && s.marketID == marketID);
        }

        /** Why this session can't have the subscription, or null. */
        private string subscriptionError(Subscription sub) {
            APIFeed feed = server.feed(sub.feedID);
            if (feed == null) {
                return "unknown feed " + sub.feedID;
            }
            switch (sub.apiType) {
            case APIType.MARKETDATA:
                if ((feed.flags & 2L) == 0) return "no market data on feed " + sub.feedID;
                if (server.market(sub.feedID, sub.marketID) == null) return "unknown market " + sub.marketID;
                return null;
            case APIType.TRADING:
                if ((feed.flags & 4L) == 0) return "no trading on feed " + sub.feedID;
                if (user.type != UserType.REGULAR && user.type != UserType.MONITORED) return "not a trading user";
                return null;
            case APIType.MARKET_MAKER_PRICING:
            case APIType.MARKET_MAKER_TRADING:
                if (user.type != UserType.MARKET_MAKER) return "not a market maker";
                return null;
            default:
                return "unknown subscription type";
            }
        }

        private void subscriptionEvent(Subscription sub, string clSubID, SubscriptionStatus status, string reason, bool sticky) {
            send(new SubscriptionEventMessage { contents = new SubscriptionEvent(sub, clSubID, status, reason, sticky), sessionID = sessionID, timestamp = now() });
        }

        public void handle(SubscribeMessage msg) {
            Subscription sub = msg.sub;
            if (sub.apiType != APIType.MARKETDATA) {
                sub.marketID = 0;
            }
            string error = subscriptionError(sub);
            if (error != null) {
                subscriptionEvent(sub, msg.clSubID, SubscriptionStatus.ERROR, error, msg.sticky);
                return;
            }
            if (!subscribed(sub.apiType, sub.feedID, sub.marketID)) {
                subs.Add(sub);
            }
            subscriptionEvent(sub, msg.clSubID, SubscriptionStatus.ENABLED, "", msg.sticky);
            subscribedTo(sub);
        }

        /** What a part of the server sends once a subscription is made. */
        partial void subscribedTo(Subscription sub);

        public void handle(UnsubscribeMessage msg) {
            subs.RemoveAll(s => s.apiType == msg.sub.apiType && s.feedID == msg.sub.feedID
                && (s.marketID == msg.sub.marketID || msg.sub.apiType != APIType.MARKETDATA));
            subscriptionEvent(msg.sub, msg.clSubID, SubscriptionStatus.DISABLED, "", false);
        }

        public void handle(UnsubscribeAllMessage msg) {
            foreach (Subscription sub in subs) {
                subscriptionEvent(sub, msg.clSubID, SubscriptionStatus.DISABLED, "", false);
            }
            subs.Clear();
        }
        #endregion

        #region Messages that only the server sends
        public void handle(ImHereMessage msg) { unexpected(msg); }
        public void handle(HeartbeatMessage msg) { unexpected(msg); }
        public void handle(ReplayDoneMessage msg) { unexpected(msg); }
        public void handle(LastSequenceIDMessage msg) { unexpected(msg); }
        public void handle(BatchesCompletedMessage msg) { unexpected(msg); }
        public void handle(MktDataMessage msg) { unexpected(msg); }
        public void handle(OrderReceivedMessage msg) { unexpected(msg); }
        public void handle(OrderSubmittedMessage msg) { unexpected(msg); }
        public void handle(OrderRejectedMessage msg) { unexpected(msg); }
        public void handle(OrderCanceledMessage msg) { unexpected(msg); }
        public void handle(OrderDoneMessage msg) { unexpected(msg); }
        public void handle(OrderCancelRejectedMessage msg) { unexpected(msg); }
        public void handle(TradeCaptureMessage msg) { unexpected(msg); }
        public void handle(DropCopyMessage msg) { unexpected(msg); }
        public void handle(EventReportMessage msg) { unexpected(msg); }
        public void handle(DateRolloverMessage msg) { unexpected(msg); }
        public void handle(ConnectResponseMessage msg) { unexpected(msg); }
        public void handle(RiskResponseMessage msg) { unexpected(msg); }
        public void handle(LockResponseMessage msg) { unexpected(msg); }
        public void handle(ConfigMessage msg) { unexpected(msg); }
        public void handle(SubscriptionEventMessage msg) { unexpected(msg); }
        public void handle(QuoteRequestMessage msg) { unexpected(msg); }
        public void handle(MassQuoteAckMessage msg) { unexpected(msg); }
        public void handle(NewOrderMessage msg) { unexpected(msg); }
        public void handle(TradeCaptureAckMessage msg) { unexpected(msg); }
        public void handle(OrderTimeoutMessage msg) { unexpected(msg); }
        public void handle(JsonFromServer msg) { unexpected(msg); }
        #endregion
    }
}
