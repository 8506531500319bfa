// STAND-IN: a plain stand-in for the NorleLix API server, which is the host of the library and can't
// be had here. It serves the jobs of the client library over a real TCP connection and nothing more.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using com.norlelix.api;

namespace MFServer {
    /** A user of the stand-in's data file. */
    public class User {
        public string name;
        public string password;
        public UserType type;
        public string group;
        public bool locked;
    }

    /**
     * The stand-in server: its data, its sessions, the listener and the tick
     * (heartbeats, date rollover, market-maker timeouts). Every message is handled under sync.
     */
    public partial class ApiServer {
        public bool systemLocked;
        public int tradeDaySeconds = 86400;
        public int makerAnswerSeconds = 5;
        public string signature = Protocol.getSignature();
        /** Where the server prints what it receives. */
        public Action<string> print = Console.WriteLine;

        public readonly object sync = new object();
        internal readonly List<string> groups = new List<string>();
        internal readonly Dictionary<string, User> users = new Dictionary<string, User>();
        internal readonly SortedDictionary<int, APIFeed> feeds = new SortedDictionary<int, APIFeed>();
        internal readonly List<Session> sessions = new List<Session>();

        private TcpListener _listener;
        private Thread _acceptThread;
        private Thread _tickThread;
        private volatile bool _stopping;
        private int _nextSessionID;
        private long _tradeDay;

        public ApiServer(string configPath = null) {
            load(configPath ?? Path.Combine(AppContext.BaseDirectory, "server.txt"));
        }

        private void load(string path) {
            var markets = new Dictionary<int, List<APIMarket>>();
            foreach (string raw in File.ReadAllLines(path)) {
                string[] f = raw.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length == 0 || f[0].StartsWith("#")) {
                    continue;
                }
                switch (f[0]) {
                case "setting":
                    setting(f[1], f[2]);
                    break;
                case "group":
                    groups.Add(f[1]);
                    break;
                case "user":
                    users[f[1]] = new User { name = f[1], password = f[2], type = Enum.Parse<UserType>(f[3]), group = f[4] };
                    break;
                case "feed":
                    int feedID = int.Parse(f[1]);
                    feeds[feedID] = new APIFeed { feedID = feedID, name = f[2], exchangeName = f[3], flags = long.Parse(f[4]) };
                    markets[feedID] = new List<APIMarket>();
                    break;
                case "market":
                    int fid = int.Parse(f[1]);
                    markets[fid].Add(new APIMarket(int.Parse(f[2]), f[3], fid, MFFloat.NA, MFFloat.valueOf(f[4]),
                        Enum.Parse<InstrumentType>(f[5]), Enum.Parse<StandardTenor>(f[6])));
                    break;
                default:
                    throw new InvalidDataException("Unknown line in " + path + ": " + raw);
                }
            }
            foreach (var e in markets) {
                feeds[e.Key].marketList = e.Value.ToArray();
            }
        }

        private void setting(string name, string value) {
            switch (name) {
            case "systemLocked": systemLocked = bool.Parse(value); break;
            case "tradeDaySeconds": tradeDaySeconds = int.Parse(value); break;
            case "makerAnswerSeconds": makerAnswerSeconds = int.Parse(value); break;
            case "signature": signature = value; break;
            default: throw new InvalidDataException("Unknown setting " + name);
            }
        }

        /** Listens on 127.0.0.1:port (0 for a free port) and returns the port. */
        public int start(int port) {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            _tradeDay = tradeDay();
            _acceptThread = new Thread(acceptLoop) { IsBackground = true, Name = "MFServer accept" };
            _acceptThread.Start();
            _tickThread = new Thread(tickLoop) { IsBackground = true, Name = "MFServer tick" };
            _tickThread.Start();
            return ((IPEndPoint)_listener.LocalEndpoint).Port;
        }

        /** Stops listening and closes every session. */
        public void stop() {
            _stopping = true;
            _listener.Stop();
            List<Session> all;
            lock (sync) {
                all = new List<Session>(sessions);
            }
            foreach (Session s in all) {
                s.close();
            }
            _acceptThread.Join();
            _tickThread.Join();
        }

        private void acceptLoop() {
            while (!_stopping) {
                Socket socket;
                try {
                    socket = _listener.AcceptSocket();
                } catch (SocketException) {
                    return;
                } catch (ObjectDisposedException) {
                    return;
                }
                var session = new Session(this, socket);
                lock (sync) {
                    sessions.Add(session);
                }
                session.start();
            }
        }

        internal int nextSessionID() {
            return ++_nextSessionID;
        }

        internal IEnumerable<Session> loggedIn() {
            return sessions.FindAll(s => s.user != null);
        }

        private long tradeDay() {
            return MFUtil.now() / 1000000000L / tradeDaySeconds;
        }

        private void tickLoop() {
            while (!_stopping) {
                Thread.Sleep(100);
                lock (sync) {
                    tick();
                }
            }
        }

        private long _lastHeartbeat;

        /** Ends the market-maker orders whose answer time has run out. */
        partial void tickMakers(long now);

        private void tick() {
            long now = MFUtil.now();
            tickMakers(now);
            if (now - _lastHeartbeat >= 1000000000L) {
                _lastHeartbeat = now;
                int mask = 0;
                for (int i = 0; i < feeds.Count; i++) {
                    mask |= 1 << i;
                }
                foreach (Session s in loggedIn()) {
                    s.send(new HeartbeatMessage { contents = new Heartbeat(now, new int[0]), feedSeqID = mask });
                }
            }
            long day = tradeDay();
            if (day != _tradeDay) {
                _tradeDay = day;
                long tradeDate = day * tradeDaySeconds * 1000000000L;
                foreach (Session s in loggedIn()) {
                    foreach (APIFeed feed in feeds.Values) {
                        var fm = new FeedMarketID { feedID = feed.feedID, marketID = -1 };
                        s.send(new DateRolloverMessage { contents = new DateRollover(fm, tradeDate, tradeDate), dispatchToAll = true });
                    }
                }
            }
        }

        internal APIFeed feed(int feedID) {
            return feeds.TryGetValue(feedID, out APIFeed f) ? f : null;
        }

        internal APIMarket market(int feedID, int marketID) {
            APIFeed f = feed(feedID);
            return f == null ? null : Array.Find(f.marketList, m => m.marketID == marketID);
        }
    }
}
