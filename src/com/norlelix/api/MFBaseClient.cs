using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace com.norlelix.api
{
	/// <summary>
	/// Base client that keeps one TCP connection to the server and a loopback socket pair for
	/// waking its dispatch loop. _cfglock guards the feed tables, _connectlock the connected flag,
	/// _runlock running and the stop flag, and _sendlock the outgoing buffer, order-ID maps and
	/// sticky subscriptions. run() takes the monitor on this before _runlock.
	/// </summary>
	public abstract class MFBaseClient : IMessageHandler {
		#region Fields
		/** Username for logging onto server. */
		protected String _username;
		/** Password for logging onto server. */
		protected String _password;
		/** The hostname of first API server to connect to. */
		protected String _hostname1;
		/** The port of the first API server to connect to. */
		protected int _port1;
		/** The hostname of second API server to connect to. */
		protected String _hostname2;
		/** The port of the second API server to connect to. */
		protected int _port2;
		/** The hostname of the server currently connected to. */
		private String _currentHostname;
		/** The port of the server currently connected to. */
		private int _currentPort;
		/// <summary>
		/// Batch IDs start at 1; each successful registration takes the next one.
		/// </summary>
		private int _batchDefID = 0;

		private const int NBITS_SESSION = 24;

		/** Unique ID generator. */
		private IdAllocator _orderIDs;

		/** Client order IDs mapped to allocated order IDs. */
		private Dictionary<String, long> _clOrdIDs = new Dictionary<String, long>();

		/** The socket used to connect to the server. */
		private Socket _connection;
		/** The local loopback receiving socket. */
		private Socket _connectionNotifierRecv;
		/** The local loopback sending socket. */
		private Socket _connectionNotifierSend;
		/** Standard MF API ByteBuffer instance for outgoing data. */
		private ProtoByteBuffer _outbuffer;
		/** Standard MF API ByteBuffer instance for incoming data. */
		private ProtoByteBuffer _inbuffer;
		/** Whether or not the client is in a connected state. */
		private bool _connected = false;
		/** Flag to request a graceful stop of the client. */
		private bool _stopRequested = false;
		/** Response received for connection. */
		private bool _receivedConnectResponse = false;

		/** Logger for client events. */
		protected Logger _log = Logger.getLogger("com.norlelix.api");

		/** Debugging toggle for logging of messages sent and received. */
		private bool _debugMessages = false;
		/** toggle for logging of heartbeat messages sent and received. */
		private bool _debugDPD = false;
		/** Whether or not client-side sticky resubscribes are enabled. */
		private bool _stickySubscriptions;

		/** Subscriptions made in sticky mode. */
		private Dictionary<FeedMarketID,SubscribeMessage> _stickySubscriptionsMap;

		/** Produced by a feed. */
		private Dictionary<int,int> _feedSeqIDMap = new Dictionary<int, int>();

		/** Byte buffer size for socket. */
		private int _bufferSize = 1048576;
		/** Amount of space reserved to ensure sufficient room for handling. */
		private int _bufferMargin = 8192;

		/** Queue of deferred messages. */
		private Queue<IMessage> _deferred = new Queue<IMessage>();

		/** Whether the client object is running (connected/representing a live client). */
		private volatile bool running = false;

		/** Final state. */
		private APIResult _exitStatus = APIResult.NOT_IMPLEMENTED;

		/** Available APIFeed instances. */
		private List<APIFeed> _feeds = new List<APIFeed>();

		/** Available Feed IDs in increasing feedID order. */
		private List<int> _sortedFeedIDs = new List<int>();
		/** Available APIFeed instances by id. */
		private Dictionary<int, APIFeed> _feedIDMap = new Dictionary<int, APIFeed>();
		/** Available APIFeed instances by name. */
		private Dictionary<String, APIFeed> _feedNameMap = new Dictionary<String, APIFeed>();

		/** Clear the subscriptions made through this object when client is stopped. */
		private bool _clearSubscriptionsOnStop = true;

		/** Time to sleep before forcing stop in nanoseconds. */
		private long _sleepTime_ns = 400000000l;
		/** Time since last heartbeat to consider server inactive. */
		private long _timeoutTime_ns = 5000000000l;
		/// <summary>
		/// 400,000,000 ns is 0.4 s between heartbeats. 5,000,000,000 ns is a 5 s timeout, and
		/// 20,000,000,000 ns is 20 s for demo hosts.
		/// </summary>
		private const long _sleepTimeDefault_ns = 400000000l;
		private const long _timeoutTimeDefault_ns = 5000000000l;
		private const long _timeoutTimeDemo_ns = 20000000000l;

		/** Log heartbeat sequence mismatch. */
		private bool _logHeartbeatSeqMismatch = true;

		/** Last heartbeat sequence number received. */
		private int _lastReceivedSeqNo = 0;
		/** Last heartbeat sequence number sent. */
		private int _lastSentSeqNo = 0;

		/** Max ping estimates. */
		private const int _maxPingTimes = 64;
		/** Ping estimates. */
		private Queue<PingTime> _pingTimeQueue = new Queue<PingTime>();

		/** Thread ID for current dispatch method; -1 when not running. */
		private int _dispatchThreadID = -1;
		/** Whether or not to send heartbeat RuThereMessage. */
		private bool _useHeartbeat = true;

		/** API user type. */
		private UserType _userType = UserType.MONITORED;
		/** APISession ID. */
		private int _sessionID = -1;
		#endregion
		#region Locks
		/** Lock class for configuration. */
		private Object _cfglock = new Object();
		/** Lock class for connection. */
		private Object _connectlock = new Object();
		/** Lock class for running. */
		private Object _runlock = new Object();
		/** Lock class for sending. */
		private Object _sendlock = new Object();
		#endregion
		#region Constructors
		public MFBaseClient(String _username, String _password, String _hostname1, int _port1) {
			init(_username, _password, _hostname1, _port1, null, -1);
		}

		public MFBaseClient(String _username, String _password, String _hostname1, int _port1, String _hostname2, int _port2) {
			init(_username, _password, _hostname1, _port1, _hostname2, _port2);
		}

		private void init(String _username, String _password, String _hostname1, int _port1, String _hostname2, int _port2) {
			this._username = _username;
			this._password = _password;
			this._hostname1 = _hostname1;
			this._port1 = _port1;
			this._hostname2 = _hostname2;
			this._port2 = _port2;
			setUseHeartbeat(true);
			_outbuffer = new ProtoByteBuffer(_bufferSize);
			_inbuffer = new ProtoByteBuffer(_bufferSize);
			_stickySubscriptionsMap = new Dictionary<FeedMarketID, SubscribeMessage>();
		}
		#endregion
		#region Configuration
		/** Whether to send hearbeat RuThereMessage */
		public void setUseHeartbeat(bool use) {
			this._useHeartbeat = use;
			if (_useHeartbeat) {
				this._sleepTime_ns = _sleepTimeDefault_ns;
				this._timeoutTime_ns = _timeoutTimeDefault_ns;
				// Any hostname containing "demo", in any case, gets a 20 s heartbeat timeout
				// instead of 5 s.
				if (_currentHostname != null && this._currentHostname.ToLower().Contains("demo")) {
					this._timeoutTime_ns = _timeoutTimeDemo_ns;
				}
			} else {
				// With both values 0, Select waits without a timeout and the heartbeat timeout
				// check is skipped.
				this._sleepTime_ns = 0;
				this._timeoutTime_ns = 0;
			}
		}

		/** Set debugging messages. */
		public void setDebug(bool debug) {
			if(MFUtil.isDeveloper())
				this._debugMessages = debug;
		}

		/** Set sticky mode, i.e. client side sticky resubscribes. */
		public void setStickySubscriptions(bool sticky) {
			this._stickySubscriptions = sticky;
		}

		public void setStickySubscriptions(bool sticky, bool clearSubscriptionsOnStop) {
			this._stickySubscriptions = sticky;
			this._clearSubscriptionsOnStop = clearSubscriptionsOnStop;
		}
		#endregion
		#region Main access methods
		/** Check whether the client is connected. */
		public bool isConnected() {
			lock (_connectlock) {
				return _connected;
			}
		}

		/** Set connected state of client. */
		private void setConnected(bool c) {
			lock (_connectlock) {
				_connected = c;
			}
		}

		/** Connect to the server and password, but do not enter the dispatch loop. */
		public APIResult connect() {
			return connect(true);
		}

		/**
		 * Connect to the server and password, but do not enter the dispatch loop.
		 *
		 * run the normal connection process but without the dispatch loop.
		 *
		 * @param checkRunning  false if invoked from the handler to piggy back on
		 *                      the join 'all' processing.
		 */
		private APIResult connect(bool checkRunning) {
			if (checkRunning && isRunning()) {
				_log.info("Attempt to connect a running client.");
				return APIResult.IS_RUNNING;
			}
			if (isConnected()) {
				_log.info("Attempt to connect already connected client.");
				return APIResult.IS_CONNECTED;
			}
			Socket tmpServer = null;
			try {
				/* Workaround: create a connection between an ephemeral socket pair
				 * used to force the Selector to wake when there are requests to send. */
				tmpServer = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				tmpServer.Blocking = true;
				// Port 0 binds an ephemeral loopback port, and Listen(1) allows just the single
				// pending connection that the helper thread makes.
				tmpServer.Bind(new IPEndPoint(IPAddress.Parse("127.0.0.1"), 0));
				tmpServer.Listen(1);
				_connectionNotifierRecv = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				_connectionNotifierRecv.Blocking = true;
				// Accept below blocks, so the connecting side of the pair must run on another
				// thread.
				new System.Threading.Thread(
					() =>
					{
						try
						{
							_connectionNotifierRecv.Connect(tmpServer.LocalEndPoint);
						}
						catch (Exception e)
						{
							_log.info("Socket pair recv: " + e);
							// Closing the listener makes the pending Accept throw, so a failed
							// helper connect surfaces as SOCKERR_CONNECT.
							tmpServer.Close();
						}
					}
				).Start();
				_connectionNotifierSend = tmpServer.Accept();
			} catch (Exception e) {
				_log.info("Unable to establish local connection: " + e);
				closeSockets();
				return APIResult.SOCKERR_CONNECT;
			} finally {
				// The listener is only needed until the pair is accepted and is always closed
				// here.
				tmpServer.Close();
			}
			APIResult result = connectMany();
			if (!APIResult.OK.Equals(result)) {
				closeSockets();
				return result;
			}
			// ready to handle incoming messages
			lock (_runlock) {
				_exitStatus = APIResult.OK;
			}

			// The handshake runs as a dispatch loop. handle(ConnectResponseMessage) sets
			// _receivedConnectResponse on success, or sets _stopRequested and the exit status on
			// failure; either one ends the loop.
			_receivedConnectResponse = false;
			dispatch(true); // blocking loop until connected (throws exception if error during connection)
			// dispatch resets the ID to -1 on exit. This records the connecting thread instead, so
			// notifySelector sends no wake-up byte for calls from it and join refuses to wait on
			// it.
			_dispatchThreadID = System.Threading.Thread.CurrentThread.ManagedThreadId;
			_receivedConnectResponse = false;
			// The connected flag is set only after the handshake loop. Until then send accepts
			// only Version, ClientConnect and RuThere messages.
			if (APIResult.OK.Equals(_exitStatus)) {
				setConnected(true);
			} else {
				closeSockets();
			}
			return _exitStatus;
		}

		/**
		 * Loop through several servers until either one is found that accepts the HELO
		 * or the list is exhausted.
		 * @return result
		 */
		private APIResult connectMany() {

			if (_debugMessages)
				_log.info("Attempting to connect to " + _hostname1 + ":" + _port1);
			APIResult result = connectOne(_hostname1, _port1);
			if (APIResult.OK.Equals(result))
				return APIResult.OK;
			else if (_debugMessages)
				_log.info("Failed to connect to " + _hostname1 + ":" + _port1);

			// The second server is tried only when a hostname was given. The result of the last
			// attempt is returned.
			if (_hostname2 != null) {
				if (_debugMessages)
					_log.info("Attempting to connect to " + _hostname2 + ":" + _port2);
				result = connectOne(_hostname2, _port2);
				if (APIResult.OK.Equals(result))
					return APIResult.OK;
				else if (_debugMessages)
					_log.info("Failed to connect to " + _hostname2 + ":" + _port2);
			}

			return result;
		}

		/** Empty the in/out buffers. */
		private void clearBuffers() {
			_inbuffer.clear();
			lock (_sendlock) {
				_outbuffer.clear();
			}
		}

		/**
		 * Sends the helo message.
		 *
		 * @param host      hostname
		 * @param port      port number
		 * @return          status
		 */
		protected virtual APIResult connectOne(String host, int port) {

			if (_debugMessages) {
				_log.info("connect(" + host + ", " + port + ")");
			}
			_currentHostname = host;
			_currentPort = port;
			// Re-applies the heartbeat settings so the demo timeout follows the host now being
			// tried.
			setUseHeartbeat(_useHeartbeat);

			lock (_runlock) {
				// A leftover stop flag would make send() refuse the Version and ClientConnect
				// messages below.
				_stopRequested = false;
			}

			// The feed tables are rebuilt from the ConfigMessages this connection receives.
			lock (_cfglock) {
				_feeds.Clear();
				_sortedFeedIDs.Clear();
				_feedNameMap.Clear();
				_feedIDMap.Clear();
			}
			clearBuffers();
			try {
				_connection = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				_connection.Connect(host, port);
				_connection.NoDelay = true;
				// Connect above runs in blocking mode. The socket is switched to non-blocking
				// afterwards so Select and the partial writes in flushOutBuffer behave as dispatch
				// expects.
				_connection.Blocking = false;//need for Select
			} catch (Exception e) {
				_log.severe(string.Format("Could not create/connect socket ({0}:{1})\n{2}", host, port, e));
				_connection.Close();
				_connection = null;
				return APIResult.SOCKERR_CONNECT;
			}
			// The version message must go first, followed by the credentials.
			VersionMessage v = new BuildInfo().getVersionMessage();
			APIResult result = send(v);
			if (APIResult.OK.Equals(result)) {
				ClientConnectMessage conn = new ClientConnectMessage();
				conn.user = _username;
				conn.password = _password;
				result = send(conn);
			}
			if (!APIResult.OK.Equals(result)) {
				closeSockets();
			}
			return result;
		}

		/** Disconnect from the server IO level. */
		public APIResult close() {
			// A running client cannot be closed; call stop() and let run() return first.
			if (isRunning()) {
				return APIResult.IS_RUNNING;
			}
			if (!isConnected()) {
				return APIResult.NOT_CONNECTED;
			}
			// The disconnect notice is sent before the sockets close.
			ClientDisconnectMessage msg = new ClientDisconnectMessage();
			msg.sessionID = 0;
			msg.timeDisconnected = 0;
			send(msg);
			lock (this) {
				setConnected(false);
				closeSockets();
			}
			return APIResult.OK;
		}

		/**
		 * Close open sockets.
		 */
		private void closeSockets() {
			if (_connection != null) {
				try {
					// Shutdown can throw on a socket the peer has already reset; the socket is
					// closed anyway.
					_connection.Shutdown(SocketShutdown.Both);
				} catch (SocketException ) {
					// ignore
				} finally {
					_connection.Close();
					_connection = null;
				}
			}

			if (_connectionNotifierRecv != null) {
				_connectionNotifierRecv.Close();
				_connectionNotifierRecv = null;
			}

			if (_connectionNotifierSend != null) {
				_connectionNotifierSend.Close();
				_connectionNotifierSend = null;
			}
		}

		/**
		 * Whether the client is dispatching events from the server or not.
		 *
		 * @return true if running, false otherwise
		 */
		public bool isRunning() {
			lock (_runlock) {
				return running;
			}
		}

		/** Stop TT client after dispatch. */
		public APIResult stop() {
			lock (_runlock) {
				if (!running) {
					return APIResult.NOT_RUNNING;
				}
				_stopRequested = true;
				_log.info("Stop requested.");
				/* Wake up Selector! */
				notifySelector();
			}
			return APIResult.OK;
		}

		/**
		 * Has the stop method been invoked to stop the client? This API user method
		 * is useful to indicate to end the dispatch loop when called in
		 * onHeartbeat() or onUpdate().
		 *
		 * @return boolean first state of underlying stopRequested
		 * flag, which will benign once read.
		 */
		public bool isStopRequested() {
			lock (_runlock) {
				return _stopRequested;
			}
		}

		/**
		 * Wait while client is running.
		 */
		public APIResult join() {
			lock (this) {
				// The dispatch thread cannot wait for its own loop to finish; it returns
				// NOT_IMPLEMENTED instead.
				if (System.Threading.Thread.CurrentThread.ManagedThreadId == _dispatchThreadID) {
					return APIResult.NOT_IMPLEMENTED;
				}
				while (isRunning()) {
					try {
						// Wait releases the monitor so run can finish and call PulseAll.
						System.Threading.Monitor.Wait(this);
					} catch (System.Threading.ThreadInterruptedException ) {
						// pass
					}
				}
				return APIResult.OK;
			}
		}

		/** Invoke the dispatch loop for handling events. */
		protected APIResult run(MFBaseHandler _handler, bool loop) {
			// Holding the monitor on this is what join waits on; the PulseAll in finally wakes it
			// when running ends.
			lock (this) {
				if (!isConnected()) {
					return APIResult.NOT_CONNECTED;
				}
				// disallow running client if handler type does not match
				if (_userType == UserType.ADMIN && !(_handler is MFAdminHandler)
					|| (_userType == UserType.REGULAR || _userType == UserType.MONITORED) && !(_handler is MFHandler)
					|| (_userType == UserType.MARKET_MAKER) && !(_handler is MFMarketMakerHandler)) {
					return APIResult.ADMIN_HANDLER_FAULT;
				}
				lock (_runlock) {
					if (running) {
						return APIResult.IS_RUNNING;
					}
					running = true;
					_stopRequested = false;
				}

				try {
					if (loop) {
						onStart();
						Dictionary<FeedMarketID, SubscribeMessage> _subs;
						// The map is copied under _sendlock because send() takes _sendlock and
						// subscribe/unsubscribe change the map.
						lock (_sendlock) {
							_subs = new Dictionary<FeedMarketID, SubscribeMessage>(_stickySubscriptionsMap);
						}
						if (_subs.Count > 0) {
							_log.info("Sticky resubscribe: " + _subs.Count);
						}
						foreach (SubscribeMessage m in _subs.Values) {
							send(m);
						}
					}

					while (!isStopRequested()) {
						_log.info("Primary dispatch loop.");
						// processes events until no longer running
						dispatch(loop);
						_log.info("exitStatus = " + _exitStatus);
						// OK means a requested stop. A full buffer, a protocol error or a one-shot
						// dispatch also end the run; any other status triggers a reconnect.
						if (APIResult.OK.Equals(_exitStatus) || APIResult.BUFFER_FULL.Equals(_exitStatus)
							|| APIResult.PROTOCOL_ERROR.Equals(_exitStatus) || !loop) {
							break;
						}
						// The stop flag is cleared here so the reconnect and the resubscribe sends
						// are not refused.
						lock (_runlock) {
							_stopRequested = false;
						}
						try {
							// Waits 1 s before tearing down and reconnecting.
							System.Threading.Thread.Sleep(1000);
						} catch (Exception ) {
							// ignore
						}
						onDisconnect();
						setConnected(false);
						closeSockets();
						// subscription state is lost; clear out the in-memory subscriptions
						if (_clearSubscriptionsOnStop) {
							lock (_sendlock) {
								_stickySubscriptionsMap.Clear();
							}
						}
						// Reconnect reuses connect(); a failed attempt ends run with that status.
						_exitStatus = connect(false);
						if (!APIResult.OK.Equals(_exitStatus)) {
							break;
						}
						// Heartbeat numbering continues from before the reconnect, so the first
						// mismatch warning is suppressed.
						_logHeartbeatSeqMismatch = false;
						onConnect();
						Dictionary<FeedMarketID, SubscribeMessage> _subs;
						lock (_sendlock) {
							_subs = new Dictionary<FeedMarketID, SubscribeMessage>(_stickySubscriptionsMap);
						}
						if (_subs.Count > 0) {
							_log.info("Sticky resubscribe: " + _subs.Count);
						}
						foreach (SubscribeMessage m in _subs.Values) {
							send(m);
						}
					}

					if (loop) {
						onStop();
					}

					return _exitStatus;
				} finally {
					lock (_runlock) {
						running = false;
					}
					// With _clearSubscriptionsOnStop set, a looping run forgets sticky
					// subscriptions when it ends, so the next run starts with none.
					if (loop && _clearSubscriptionsOnStop) {
						lock (_sendlock) {
							_stickySubscriptionsMap.Clear();
						}
					}
					System.Threading.Monitor.PulseAll(this);
				}
			}
		}

		/**
		 * Dispatch loop; later, implement background thread instead for gather events
		 * from server, where incoming events go to work queue, and main thread dequeues
		 * and services the actual invocation.
		 *
         * Loop forever, performing I/O
		 */
		private void dispatch(bool loop) {
			lock (this) {
				// desired thread id to stop it
				_dispatchThreadID = System.Threading.Thread.CurrentThread.ManagedThreadId;
				/** last heartbeat sent.*/
				long lastHeartbeatTime = 0;
				/** last heartbeat received.*/
				long lastReceivedTime = MFUtil.now();
				try {
					// when to time out based on heartbeat response
					while (true) {
						bool sbuf;
						lock (_sendlock) {
							sbuf = _outbuffer.position() > 0; // _buf has been written
						}
						bool stop = isStopRequested();

                        List<Socket> readchecklist = new List<Socket> { _connection, _connectionNotifierRecv };
                        List<Socket> writechecklist = new List<Socket>();
                        List<Socket> errchecklist = new List<Socket>();

                        // blocking write
                        if (!sbuf && !stop)
                        {
                            try
                            {
                                // The timeout is in microseconds. The default 400,000,000 ns
                                // becomes 400,000 µs, which is 0.4 s. With heartbeats off,
                                // _sleepTime_ns is 0 and -1 makes Select wait until a socket is
                                // readable.
                                Socket.Select(readchecklist, writechecklist, errchecklist, (_sleepTime_ns > 0) ? ((int)_sleepTime_ns / 1000) : -1);
							}
                            catch (Exception e)
                            {
                                throw new MFException(e);
                            }
                        }
                        // Pending output counts as readable work, so the body below still runs to
                        // flush the buffer even when neither socket has bytes waiting.
                        bool rbuf = sbuf || (_connection.Available > 0 || _connectionNotifierRecv.Available > 0);
						long now = MFUtil.now();
						stop = stop || isStopRequested();
                        // quit if stop requested and nothing to read
                        if ((_receivedConnectResponse && !isConnected()) || (stop && !rbuf)) {
                            break;
                        }

                        // The heartbeat timeout is checked only on an idle pass. A one-shot
                        // dispatch (loop false) ends on its first idle pass.
                        if (!rbuf) {
                            if (!loop) {
                                _log.info("Timeout.");
                                break;
                            }
                            if (_timeoutTime_ns > 0 && (now - lastReceivedTime) > _timeoutTime_ns) {
                                _log.severe("Timeout on heartbeats, stopping dispatch.");
                                if (APIResult.OK.Equals(_exitStatus)) { // preserve other errors
                                    _exitStatus = APIResult.TIMEOUT;
                                }
                                // treat as disconnect
                                setConnected(false);
                                closeSockets();
                                break;
                            }
                        }
                        if (_useHeartbeat && !stop) {
							// A RuThere is sent on every idle pass, and also on busy passes once
							// _sleepTime_ns (0.4 s by default) has elapsed since the last one.
							if (!rbuf || (now - lastHeartbeatTime) > _sleepTime_ns) {
								RuThereMessage msg = new RuThereMessage();
								// The sent sequence runs 1, 2, ... Int32.MaxValue - 1, then 0,
								// because reaching MaxValue resets it to 0 before it goes out.
								_lastSentSeqNo++;
								if (_lastSentSeqNo == Int32.MaxValue) {
									_lastSentSeqNo = 0;
								}
								msg.dpdSeqNo = _lastSentSeqNo;
								msg.timeApiClient = now;
								send(msg); // causes flush and write immediately
								lastHeartbeatTime = now;
							}
                        }
                        if (rbuf) {
							bool readInbuf = false;
							for (int i = 0; i < readchecklist.Count; i++) {
								if (readchecklist[i].Available > 0) {
									// order matters, since outgoing write may be done for every incoming-loop
									if (readchecklist[i] == _connectionNotifierRecv) {
										byte[] buf = new byte[_connectionNotifierRecv.Available];
										try {
											_connectionNotifierRecv.Receive(buf);
											sbuf = true;
										} catch (Exception e) {
											throw new MFException(e);
										}
									} else if (readchecklist[i] == _connection) {
										int nbytes = 0;
										try {
											// Reads go into the unused tail of _inbuffer after any
											// partial message kept from the last pass, and the
											// stream position is advanced by hand to match.
											nbytes = _connection.Receive(_inbuffer.array(), _inbuffer.position(), _inbuffer.remaining(), SocketFlags.None);
											_inbuffer.byteStream.Position += nbytes;
										} catch (Exception e) {
											throw new MFException(e);
										}
										// A zero-byte read with no room left means the buffer
										// filled up, not that the peer closed. It is reported as
										// BUFFER_FULL rather than SOCKERR_READING.
										if (nbytes == 0) { // returns 0 at endofstream
											// actual disconnect; make sure of buffer boundary condition
											if (_inbuffer.remaining() == 0) {
												_log.info("Receive buffer full.");
												if (APIResult.OK.Equals(_exitStatus)) { // preserve other errors
													_exitStatus = APIResult.BUFFER_FULL;
												}
											} else {
												_log.info("Connection closed (EOF).");
												if (APIResult.OK.Equals(_exitStatus)) { // preserve other errors
													_exitStatus = APIResult.SOCKERR_READING;
												}
											}
											throw new MFException(_exitStatus.ToString());
										}

										// flip exposes the received bytes for decoding, and
										// compact moves any incomplete trailing message to the
										// front for the next read.
										_inbuffer.flip();
										decodeMessages(); // fill message queue and invoke application event handling
										_inbuffer.compact();
										readInbuf = true;
									}
								}
							}
							if (sbuf) {
								lock (_sendlock) {
									flushOutBuffer();
								}
							}
							// Messages queued by callHandler from other threads (locally built
							// rejects) are delivered here, on the dispatch thread, after the
							// flush.
							lock (_deferred) {
								while (_deferred.Count > 0) {
									Protocol.dispatch(_deferred.Dequeue(), this);
								}
							}
	                        // Only socket data resets the heartbeat timeout; bytes on the notifier
	                        // socket do not count.
	                        if (readInbuf) {
	                            // mark time last heartbeat received
	                            lastReceivedTime = MFUtil.now();
	                        }
	                        if (stop) {
	                            break;
	                        }
						}
					}
				} catch (MFException ex) { // assume server closed connection
					_log.severe("MFException in dispatch:" + ex.Message);
					setConnected(false);
					closeSockets();
					if (APIResult.OK.Equals(_exitStatus)) { // preserve other errors
						_exitStatus = APIResult.SOCKERR_CLOSED;
					}
				} catch (Exception ex) {
					_log.severe("Exception in dispatch:" + ex.Message);
					if (APIResult.OK.Equals(_exitStatus)) { // preserve other errors
						_exitStatus = APIResult.EXCEPTION_THROWN;
					}
					throw ex;
				} finally {
					// -1 tells notifySelector and join that no dispatch is in progress.
					_dispatchThreadID = -1;
					if (_debugMessages) {
						_log.info("Stopping dispatch. status:" + _exitStatus);
					}
				}
			}
		}

		/**
		 * Notify the Selector when there is a message to send or stop in case
		 * the caller is from another thread since the dispatch thread id might
		 * not be the same as the method caller thread (where select will block).
		 */
		private void notifySelector() {
			// A call from the dispatch thread itself needs no wake-up, because that thread is not
			// blocked in Select while it runs handlers.
			if (System.Threading.Thread.CurrentThread.ManagedThreadId != _dispatchThreadID) {
				// One byte on the loopback pair makes _connectionNotifierRecv readable, which
				// returns the Select in dispatch.
				_connectionNotifierSend.Send(new Byte[1]);
			}
		}

		/**
		 * Handle the TT API message.
		 *
		 * @param msg      API message
		 */
		private void callHandler(IMessage msg) {
			lock (_deferred) {
				_deferred.Enqueue(msg);
			}
			notifySelector();
		}

		/**
		 * Decode buffer into messages (sync).
		 */
		private void decodeMessages() {
			while (true) {
				// A false result means the header or body is still incomplete; decoding resumes
				// once more bytes arrive.
				if (!_inbuffer.readMessageHeader()) {
					return;
				}
				IMessage msg = Protocol.create(_inbuffer.msgType, _inbuffer);

				// A null message means the type could not be decoded. The stream cannot be
				// resynchronized, so the code below drops the buffer and stops.
				if (msg == null) {
					break;
				}
				if (_debugMessages) {
					if (_debugDPD || (msg.getMsgType() != RuThereMessage.ID && msg.getMsgType() != ImHereMessage.ID)) {
						_log.info("recv: " + msg);
					}
				}
				Protocol.dispatch(msg, this);
			}
			_log.severe("Could not decode message! MsgLen=" + _inbuffer.msgLen + ", MsgType=" + _inbuffer.msgType);

			// this will probably also cause the subsequent parsing algorithm to fail
			// discard all data in the  buffer
			_inbuffer.clear();

			// this exception should never get lost because it should cause a dispatch
			// to quit!
			if (APIResult.OK.Equals(_exitStatus)) { // preserve other errors
				_exitStatus = APIResult.PROTOCOL_ERROR;
			}
			// this prevents a dispatch loop (since the error is likely irreparable)
			lock (_runlock) {
				_stopRequested = true;
			}
		}

		/** Send to the server, subject to protocol outgoing character replacements. */
		protected APIResult send(IMessage msg) {
			// Once a stop is requested, every send is refused, including heartbeats and the
			// DisconnectMessage sent by close().
			if (isStopRequested()) {
				return APIResult.IS_STOPPING;
			} else if (!isConnected() && (
				msg.getMsgType() != VersionMessage.ID
				&& msg.getMsgType() != ClientConnectMessage.ID
				&& msg.getMsgType() != RuThereMessage.ID
				)) {
				return APIResult.NOT_CONNECTED;
			}
			lock (_sendlock) {
				if (_debugMessages) {
					if (_debugDPD || (msg.getMsgType() != RuThereMessage.ID && msg.getMsgType() != ImHereMessage.ID)) {
						_log.info("send: " + msg);
					}
				}
				// A message is refused when fewer than 8192 of the 1,048,576 bytes remain, that
				// is, once more than 1,040,384 bytes are still unsent. The whole pending buffer is
				// then discarded and dispatch is stopped.
				if (_outbuffer.remaining() < _bufferMargin) {
					_log.severe("Buffer full; stopping.");
					_outbuffer.clear();
					// preserve other errors since this may be invoked in the main handler.
					if (APIResult.OK.Equals(_exitStatus)) {
						_exitStatus = APIResult.BUFFER_FULL;
					}
					lock (_runlock) {
						_stopRequested = true;// disable main loop from getting stuck
					}
					return _exitStatus;
				}
				Protocol.serialize(msg, _outbuffer);
				// blocking write, execute after this method leaves the synchronized sendLock.
				APIResult result = flushOutBuffer();
				/* notify selector which can be blocked on other thread for sending messages */
				if (_outbuffer.position() > 0) {
					notifySelector();
				}
				return result;
			}
		}

		/** Flush the write buffer to the wire in a blocking manner. */
		private APIResult flushOutBuffer() {
			// hold the lock while the condition occurs;  outputStream
			// is not synchronized and therefore subject to weak consistency
			// in the client?  may need to readdress
			// the default behavior is blocking write
			try {
				// sync because the operations must complete before
				// reading is permitted anew.
				_outbuffer.flip();
				try {
					int nbytes = _connection.Send(_outbuffer.array(), _outbuffer.position(), _outbuffer.remaining(), SocketFlags.None);
					_outbuffer.byteStream.Position += nbytes;
				} catch (SocketException e) {
					// WouldBlock is not an error. compact keeps the unsent bytes for the next
					// flush.
					if (e.ErrorCode == (int)SocketError.WouldBlock) {
						_log.info("Could not write to the socket: " + e.Message);
					} else {
						throw new MFException(e);
					}
				}
			} catch (Exception e) {
				_log.severe("Could not write to the socket: " + e.Message);
				// Any other write failure drops all buffered output, records SOCKERR_WRITING
				// unless an error is already set, and stops dispatch.
				_outbuffer.clear();
				if (APIResult.OK.Equals(_exitStatus)) { // preserve other errors
					_exitStatus = APIResult.SOCKERR_WRITING;
				}
				lock (_runlock) {
					_stopRequested = true; // disable main loop from getting stuck
				}
				return _exitStatus;
			}
			_outbuffer.compact();
			return APIResult.OK;
		}
		#endregion
		#region Accessors
		/** Get the signature of this API. */
		public String getSignature() {
			return Protocol.getSignature();
		}

		/**
		 * Return the last sequenceId received on a per feed basis. It is not dependent
		 * on subscription.
		 *
		 * @param feedID the feed identifier
		 * @return the last received sequence number, -2 indicates unavailable
		 */
		public int getSequenceID(int feedID) {
			// -2 means no sequence has been seen for the feed, either from order events or from
			// LastSequenceID messages.
			if (!_feedSeqIDMap.ContainsKey(feedID)) {
				return -2;
			}
			return _feedSeqIDMap[feedID];
		}

		/**
		 * Return the API table of all the feed objects.
		 *
		 * @return feed configuration
		 */
		public APIFeed[] getFeeds() {
			lock (_cfglock) {
				if (_feeds.Count == 0) {
					_log.severe("Client is not ready for getting configuration.");
				}
				return _feeds.ToArray();
			}
		}

		/**
		 * Return the APIFeed for the specified name.
		 *
		 * @param name the feed name
		 * @return the maximum APIFeed or null if it does not exist
		 */
		public APIFeed getFeedByName(String name) {
			lock (_cfglock) {
				if (_feedNameMap.Count == 0) {
					_log.severe("Client is not ready for getting configuration.");
					return null;
				}
				return (_feedNameMap.ContainsKey(name)) ? _feedNameMap[name] : null;
			}
		}

		/**
		 * Return the APIFeed for the specified id.
		 *
		 * @param id the feed id
		 * @return the maximum APIFeed or null if it does not exist
		 */
		public APIFeed getFeedByID(int id) {
			lock (_cfglock) {
				if (_feedIDMap.Count == 0) {
					_log.severe("Client is not ready for getting configuration.");
				}
				return (_feedIDMap.ContainsKey(id)) ? _feedIDMap[id] : null;
			}
		}

		/**
		 * Return the APIMarket for the specified name in the specified feed.
		 *
		 * @param name the market name
		 * @param feed the feed
		 * @return the maximum APIMarket or null if it does not exist
		 */
		public APIMarket getMarketByName(APIFeed feed, String name) {
			if (feed != null) {
				lock (_cfglock) {
					foreach(APIMarket m in feed.marketList) {
						if (m.name.Equals(name))
							return m;
					}
				}
			}
			return null;
		}

		/**
		 * Return the APIMarket for the specified id in the specified feed.
		 *
		 * @param id the feed id
		 * @param feed the feed
		 * @return the maximum APIMarket or null if it does not exist
		 */
		public APIMarket getMarketByID(APIFeed feed, int marketID) {
			lock (_cfglock) {
				if (feed != null) {
					foreach (APIMarket m in feed.marketList) {
						if (m.marketID == marketID)
							return m;
					}
				}
			}
			return null;
		}

		/** Get hostname of current connection. */
		public String getHostname() {
			return _currentHostname;
		}

		/** Get port of current connection. */
		public int getPort() {
			return _currentPort;
		}
		#endregion
		#region Message Handlers
		/** Configuration object. */
		public void handle(ConfigMessage msg) {
			_log.fine("handle(ConfigMessage)");
			lock (_cfglock) {
				// The configuration can arrive in several messages. A feed ID seen before keeps
				// its APIFeed object, and the new markets are appended to its list.
				foreach(APIFeed feed in msg.feedsList) {
					int feedID = feed.feedID;
					if (!_feedIDMap.ContainsKey(feedID)) {
						_feeds.Add(feed);
						_feedIDMap.Add(feedID, feed);
						// catch registration for replays
						_feedNameMap.Add(feed.name, feed);
						_sortedFeedIDs.Add(feedID);
					} else { // append market list if feed already exists (but keep last traded notification)
						List<APIMarket> fmkts = new List<APIMarket>(_feedIDMap[feedID].marketList);
						fmkts.AddRange(feed.marketList);
						_feedIDMap[feedID].marketList = fmkts.ToArray();
					}
				}
				// The sorted order is what the heartbeat feed bitmask and cancelAll rely on.
				_sortedFeedIDs.Sort();
			}
		}
		#endregion
		#region Message Handlers (connection)

		/**
		 * Update connection status internally to allow for disconnect and then wait
		 * to be run for a response to receive.
		 *
		 * @param resp API response message struct as per doc
		 */
		public void handle(ConnectResponseMessage msg) {
			_log.fine("handle(ConnectResponseMessage): \n" + msg);
			// On success the session ID seeds the order-ID allocator. It is replaced under
			// _sendlock because order submission reads it there.
			if (ConnectionResponse.SUCCESS.Equals(msg.connectionResponse)) {
				_userType = msg.userType;
				_sessionID = msg.sessionID;
				lock (_sendlock) { // synchronize on sendlock since it is needed to construct messages
					_orderIDs = new IdAllocator(_sessionID, 40);
				}
			} else {
				switch (msg.connectionResponse) {
					case ConnectionResponse.FAILED_INVALID_USER:
						_exitStatus = APIResult.INVALID_USER;
						break;
					case ConnectionResponse.FAILED_INVALID_PASSWORD:
						_exitStatus = APIResult.INVALID_PASSWORD;
						break;
					case ConnectionResponse.FAILED_USER_ALREADY_CONNECTED:
						_exitStatus = APIResult.USER_ALREADY_CONNECTED;
						break;
					case ConnectionResponse.FAILED_OTHER:
						_exitStatus = APIResult.COULD_NOT_LOGIN;
						break;
					case ConnectionResponse.FAILED_INCOMPATIBLE_PROTOCOL:
						_exitStatus = APIResult.INCOMPATIBLE_PROTOCOL;
						break;
					case ConnectionResponse.FAILED_USER_LOCKED:
						_exitStatus = APIResult.USER_LOCKED;
						break;
					case ConnectionResponse.FAILED_SYSTEM_LOCKED:
						_exitStatus = APIResult.SYSTEM_LOCKED;
						break;
					case ConnectionResponse.SUCCESS:
						_exitStatus = APIResult.OK;
						break;
				}
				// Any failed login ends the handshake dispatch; connect() then returns the mapped
				// status and closes the sockets.
				lock (_runlock) {// halt the dispatch in the main loop
					_stopRequested = true;
				}
			}
			// on connection, clear the wait
			if (!isConnected()) {
				_receivedConnectResponse = true;
			}
		}

		public void handle(ClientDisconnectMessage msg) {
			handleDisallowed(msg);
		}

		public void handle(TestMessage msg) {
			handleDisallowed(msg);
		}

		public void handle(ImHereMessage msg) {
			// Keeps at most 64 samples; the oldest is dropped first.
			if (_pingTimeQueue.Count >= _maxPingTimes) {
				_pingTimeQueue.Dequeue();
			}
			_pingTimeQueue.Enqueue(new PingTime(msg.timeApiClient, msg.timeApiServer, MFUtil.now()));

			int seqNo = msg.dpdSeqNo;
			// Each reply is expected to carry the previous number + 1. On a mismatch the counter
			// resynchronizes to the received value.
			if (seqNo != ++_lastReceivedSeqNo) {
				// After a reconnect the flag is false, so the first mismatch is silent and re-arms
				// the warning for later ones.
				if (_logHeartbeatSeqMismatch) {
					_log.warning("Sequence number mismatch.  Expected("
					+ _lastReceivedSeqNo + ") - Received(" + msg.dpdSeqNo + ")");
				} else {
					_logHeartbeatSeqMismatch = true;
				}
				_lastReceivedSeqNo = msg.dpdSeqNo;
			}
		}

		public void handle(HeartbeatMessage msg) {
			// Heartbeats are ignored unless run() is dispatching, for example during the connect
			// handshake.
			if (!isRunning()) { // ignore if client is detached, since Admin uses a different handler
				return;
			}
			Heartbeat heartbeat = msg.contents;
			// The bitmask is decoded only when the server sent no explicit active-feed list; a
			// list the server did send is passed through unchanged.
			if (heartbeat.activeFeeds.Length == 0) {
				List<int> lst = new List<int>();
				int i = 0, j = 1;
				while (i < _sortedFeedIDs.Count) {
					// Bit i of feedSeqID marks _sortedFeedIDs[i] as active, so the list must stay
					// sorted ascending. For example, sorted IDs [3, 7, 9] and feedSeqID 5 (binary
					// 101) give activeFeeds [3, 9].
					if ((msg.feedSeqID & j) != 0) {
						lst.Add(_sortedFeedIDs[i]);
					}
					i++;
					j = j << 1;
				}
				heartbeat.activeFeeds = lst.ToArray();
			}
			onHeartbeat(heartbeat);
		}
		#endregion
		#region Clock Skew Estimation
		/**
		 * PingTime provides minimum components for estimating clock skew.
		 */
		public class PingTime {
			/** Time sent on client side (t0). */
			public long sent;
			/** Time logged on MF server (t1). */
			public long atServer;
			/** Time received on client side (t2). */
			public long received;
			/** Standard constructor. */
			public PingTime(long s, long a, long r) {
				sent = s;
				atServer = a;
				received = r;
			}
		}

		/**
		 * Acess queue of recent ping time estimates.
		 *
		 * @return the queue of ping (clock-skew) estimates
		 */
		public Queue<PingTime> getLastPingTimes() {
			// Returns the live queue, which handle(ImHereMessage) changes on the dispatch thread.
			return _pingTimeQueue;
		}
		#endregion
		#region API Message Construction and Processing
		/**
		 * Request replay from/to sequence of feed. This method is sticky
		 * in that a replay request is so long as the client has the subscription.
		 *
		 * @param feedID    the feed id
		 * @param from      from sequence number
		 * @param to        from sequence number
		 * @return          error status
		 */
		public APIResult replay(int feedID, int fromSequenceID, int toSequenceID) {
			ReplayMessage msg = new ReplayMessage();
			msg.feedID = feedID;
			msg.first = fromSequenceID;
			msg.last = toSequenceID;
			msg.userID = 0;
			return send(msg);
		}

		protected APIResult subscribeMD(int feedID, int marketID, String clSubID) {
			return subscribe(APIType.MARKETDATA, feedID, marketID, clSubID);
		}

		protected APIResult subscribeMD(int feedID, int marketID) {
			return subscribeMD(feedID, marketID, "");
		}

		protected APIResult subscribeOF(int feedID, String clSubID) {
			return subscribe(APIType.TRADING, feedID, 0, clSubID);
		}

		protected APIResult subscribeOF(int feedID) {
			return subscribeOF(feedID, "");
		}

		protected APIResult subscribeAllMD() {
			foreach (APIFeed feed in getFeeds()) {
				// Flag bit 2 marks a feed that accepts market-data subscriptions, as subscribe()
				// also checks. The loop stops at the first market that fails.
				if ((feed.flags & 2L) != 0) {
					foreach (APIMarket market in feed.marketList) {
						APIResult result = subscribeMD(market.feedID, market.marketID, "");
						if (!APIResult.OK.Equals(result)) {
							return result;
						}
					}
				}
			}
			return APIResult.OK;
		}

		protected APIResult unsubscribeMD(int feedID, int marketID, String clSubID) {
			return unsubscribe(APIType.MARKETDATA, feedID, marketID, clSubID);
		}

		protected APIResult unsubscribeMD(int feedID, int marketID) {
			return unsubscribeMD(feedID, marketID, "");
		}

		protected APIResult unsubscribeOF(int feedID, String clSubID) {
			return unsubscribe(APIType.TRADING, feedID, 0, clSubID);
		}

		protected APIResult unsubscribeOF(int feedID) {
			return unsubscribeOF(feedID, "");
		}

		protected APIResult subscribe(APIType apiType, int feedID, int marketID, String clSubID) {
			APIFeed feed = getFeedByID(feedID);
			if (feed == null) {
				return APIResult.INVALID_FEED;
			}
			if (APIType.MARKETDATA.Equals(apiType) && getMarketByID(feed, marketID) == null) {
				return APIResult.INVALID_MARKET;
			}
			// Flag bit 2 is required for market-data subscriptions and bit 4 for trading
			// subscriptions.
			if (APIType.MARKETDATA.Equals(apiType) && (feed.flags & 2L) == 0) {
				return APIResult.INVALID_MARKETDATA_FEED;
			}
			if (APIType.TRADING.Equals(apiType) && (feed.flags & 4L) == 0) {
				return APIResult.INVALID_TRADING_FEED;
			}
			SubscribeMessage msg = new SubscribeMessage();
			msg.clSubID = clSubID;
			msg.sub = new Subscription();
			msg.sub.apiType = apiType;
			msg.sub.feedID = feedID;
			msg.sub.marketID = marketID;
			msg.sticky = _stickySubscriptions;
			msg.sessionID = 0;
			msg.timestamp = 0;
			// Trading subscriptions use marketID 0, so there is one key per feed, (feedID, 0).
			FeedMarketID key = new FeedMarketID();
			key.marketID = marketID;
			key.feedID = feedID;
			APIResult result = send(msg);
			// The sticky map changes only after a successful send. A non-sticky subscribe removes
			// any sticky entry for the same key, so it is not replayed on reconnect.
			if (APIResult.OK.Equals(result)) {
				lock (_sendlock) {
					if (msg.sticky) {
						if (!_stickySubscriptionsMap.ContainsKey(key)) {
							_stickySubscriptionsMap.Add(key, msg);
						}
					} else {
						_stickySubscriptionsMap.Remove(key);
					}
				}
			}
			return result;
		}

		protected APIResult unsubscribe(APIType apiType, int feedID, int marketID, String clSubID) {
			APIFeed feed = getFeedByID(feedID);
			if (feed == null) {
				return APIResult.INVALID_FEED;
			}
			if (APIType.MARKETDATA.Equals(apiType) && getMarketByID(feed, marketID) == null) {
				return APIResult.INVALID_MARKET;
			}
			if (APIType.MARKETDATA.Equals(apiType) && (feed.flags & 2L) == 0) {
				return APIResult.INVALID_MARKETDATA_FEED;
			}
			if (APIType.TRADING.Equals(apiType) && (feed.flags & 4L) == 0) {
				return APIResult.INVALID_TRADING_FEED;
			}
			FeedMarketID key = new FeedMarketID();
			key.marketID = marketID;
			key.feedID = feedID;
			UnsubscribeMessage msg = new UnsubscribeMessage();
			msg.clSubID = clSubID;
			msg.sub = new Subscription();
			msg.sub.apiType = apiType;
			msg.sub.feedID = feedID;
			msg.sub.marketID = marketID;
			msg.sessionID = 0;
			msg.timestamp = 0;
			APIResult result = send(msg);
			result = APIResult.OK;
			if (APIResult.OK.Equals(result)) {
				lock (_sendlock) {
					_stickySubscriptionsMap.Remove(key);
				}
			}
			return result;
		}

		public APIResult unsubscribeAll() {
			UnsubscribeAllMessage msg = new UnsubscribeAllMessage();
			msg.clSubID = "";
			msg.sessionID = 0;
			msg.timestamp = 0;
			APIResult result = send(msg);
			result = APIResult.OK;
			if (APIResult.OK.Equals(result)) {
				lock (_sendlock) {
					_stickySubscriptionsMap.Clear();
				}
			}
			return result;
		}

		public void handle(SubscriptionEventMessage msg) {
			onSubscriptionEvent(msg.contents);
		}

		/** Register a batch of markets to compute market combinations.  The batchDefID is the batchID for specified
		 * feed and market set. The caller is required to keep track of the batchDefID if a subset of markets is needed.
		  * @param feedID     the feed id
		  * @param marketIds  market Ids
		 * @return           batchDefinition gets registered if APIResult.OK
		 */
		protected KeyValuePair<APIResult,int> registerMarketComb(int feedID, int[] marketIds) {
			// _batchDefID + 1 wraps negative once _batchDefID reaches Int32.MaxValue, so no
			// further batch IDs are issued. An empty market list is refused as well.
			if (_batchDefID + 1 < 0 || marketIds.Length == 0) return new KeyValuePair<APIResult, int>(APIResult.BATCH_UNAVAILABLE, -1);
			APIFeed feed = getFeedByID(feedID);
			int marketsLength = marketIds.Length;
			if (feed == null) return new KeyValuePair<APIResult, int>(APIResult.INVALID_FEED, -1);
			// Every requested market ID must match a market in the feed, or the call fails with
			// INVALID_FEED.
			foreach (APIMarket market in feed.marketList) {
				foreach(int marketId in marketIds) {
					if (marketId == market.marketID)
						marketsLength--;
				}
			} 
			if (marketsLength > 0)
				return new KeyValuePair<APIResult, int>(APIResult.INVALID_FEED, -1);
			// The ID advances only after validation, so failed calls do not use up batch IDs. The
			// ID is returned even if the send fails.
			++_batchDefID;
			BatchRegisterMessage msg = new BatchRegisterMessage();
			msg.feedID = feedID;
			msg.marketIDList = marketIds;
			msg.batchDefID = _batchDefID;
			return new KeyValuePair<APIResult, int> (send(msg), _batchDefID);
		}

		/** Unregister a batch-definition
		  * @param batchDefID     the batch definition id
		 * @return           batchDefinition gets unregistered if APIResult.OK
		 */
		protected APIResult unregisterMarketComb(int batchDefID) {
			BatchUnregisterMessage msg = new BatchUnregisterMessage();
			msg.batchDefID = batchDefID;
			return send(msg);
		}

		/**
		 * Handle MarketData asynchronous event. (by subclass).
		 *
		 * @param msg the typed message
		 */
		public void handle(MktDataMessage msg) {
			// Stamps the local receive time before the handler sees the data.
			msg.mvd.timeApiClient = MFUtil.now();
			onMarketData(msg.mvd);
		}

		/**
		 * Request a snapshot on all markets for a specified feed.
		 *
		 * @param feedID the feed identifier
		 * @param marketID the marketID identifier
		 */
		protected APIResult requestSnapshot(int feedID, int marketID) {
			RequestSnapshotMessage msg = new RequestSnapshotMessage();
			msg.feedID = feedID;
			msg.markets = new int[] {marketID};
			return send(msg);
		}

		public void handle(BatchesCompletedMessage msg) {
			// Batch completions are dropped unless run() is dispatching.
			if (running) {
				foreach (int batchDefID in msg.batchesCompleted) {
					onBatchComplete(batchDefID);
				}
			}
		}

		/**
		 * Dispatch the LastSequenceID message.
		 *
		 * @param msg the typed message
		 */
		public void handle(LastSequenceIDMessage msg) {
			_feedSeqIDMap[msg.feedID] = msg.sequenceID;
		}

		/** Submit order. The clOrdID is required to be unique for the feed session.   One option that satisfies
		 * the requirement is to append a timestamp to the alphanumeric-only unique identifier.  Rejects due to a
		 * non-unique clOrdID will have OrderRejected callback invoked.  The  APIResult errors return immediately
		 * for the same conditions.
		 * <p>At least the amount/price are required depending on the the hidden/post-only checks.  The caller
		 * must specify the order parameters.  The extra in-band parameters are listed in examples.
		 * @param clOrdID Unique alphanumeric order identifier (client-side)
		 * @param feedID the feed identifier
		 * @param marketID the market identifier
		 * @param side         -1 for Bid; 1 for Offer
		 * @param amount       The amount to trade
		 * @param price        The price for the limit order.  Should be NA for Market order.
		 * The price can be set as MFFloat.NA() to request a market setlement order.
		 * @param stopPrice    The price a stop order is to be left active.
		 * The price can be set as MFFloat.NA() to request no hidden stop order.
		 * A positive value sets this as an order price below the best bid.
		 * A negative value sets this as an order price above the best ask.
		 * @param maxShow maximum amount to show (for a hidden order maxShow = 0, [default],
		 * for order amount = maxShow, for a reserve order amount > maxShow, otherwise MFFloat.NA())
		 * @param minFillAmt A minimum fill amount in case the order is not executed
		 * in one transaction. If partial fill would result in remaining amount smaller
		 * than this value, order will be rejected.
		 * The amount can be set as MFFloat.NA to request none minimum fill amount.
		 * @param ordType      The order type.
		 * @param tif          Time-in-force.
		 * @return APIResult (all error states) -- see APIResult -2 through -11
		 * and order ID assigned if APIResult.OK
		 * @throws APIResult
		 */
		protected KeyValuePair<APIResult, long> submitOrder(String clOrdID, int feedID, int marketID, Side side, MFFloat? amount, MFFloat? price, OrderType ordType, TimeInForce tif) {
			SubmitOrder order = new SubmitOrder();
			order.clOrdID = clOrdID;
			order.feedID = feedID;
			order.marketID = marketID;
			order.side = side;
			order.amount = (amount == null ? MFFloat.NA : (MFFloat)amount);
			order.price = (price == null ? MFFloat.NA : (MFFloat)price);
			order.stopPrice = MFFloat.NA;// no hidden order
			order.maxShow = MFFloat.NA;// no explicit limit
			order.minAmount = MFFloat.NA;// no explicit limit
			order.ordType = ordType;
			order.timeInForce = tif;
			return submitOrder(order, null);
		}

		protected KeyValuePair<APIResult, long> submitOrder(String clOrdID, int feedID, int marketID, Side side, MFFloat? amount, MFFloat? price, MFFloat? stopPrice, MFFloat? maxShowAmt, OrderType ordType, TimeInForce tif) {
			return submitOrder(clOrdID, feedID, marketID, side, amount, price, stopPrice, maxShowAmt, MFFloat.NA, ordType, tif, (OrderParameters)null);
		}

		protected KeyValuePair<APIResult, long> submitOrder(String clOrdID, int feedID, int marketID, Side side, MFFloat? amount, MFFloat? price, MFFloat? stopPrice, MFFloat? maxShowAmt, MFFloat? minFillAmt, OrderType ordType, TimeInForce tif, List<KeyValuePair<String, String>> parameters) {
			SubmitOrder order = new SubmitOrder();
			order.clOrdID = clOrdID;
			order.feedID = feedID;
			order.marketID = marketID;
			order.side = side;
			order.amount = (amount == null ? MFFloat.NA : (MFFloat)amount);
			order.price = (price == null ? MFFloat.NA : (MFFloat)price);
			order.stopPrice = (stopPrice == null ? MFFloat.NA : (MFFloat)stopPrice);
			order.maxShow = (maxShowAmt == null ? MFFloat.NA : (MFFloat)maxShowAmt);
			order.minAmount = (minFillAmt == null ? MFFloat.NA : (MFFloat)minFillAmt);
			order.ordType = ordType;
			order.timeInForce = tif;

			String parametersJson = null;
			// Builds {"k1":"v1","k2":"v2"} with a comma before every pair but the first. A null or
			// empty list sends no parameters.
			if (parameters != null && parameters.Count > 0) {
				StringBuilder sb = new StringBuilder();
				Boolean notFirst = false;
				sb.Append("{");
				foreach (KeyValuePair<String, String> pair in parameters) {
					if (notFirst == true)
						sb.Append(",");
					else {
						notFirst = true;
					}
					// Backslashes are escaped before quotes so the backslashes added for quotes
					// are not doubled. For example, key a"b becomes "a\"b". A null key or value
					// appends nothing, giving "".
					sb.Append("\"");
					sb.Append(pair.Key?.Replace("\\", "\\\\").Replace("\"", "\\\""));
					sb.Append("\":\"");
					sb.Append(pair.Value?.Replace("\\", "\\\\").Replace("\"", "\\\""));
					sb.Append("\"");
				}
				sb.Append("}");
				parametersJson = sb.ToString();
			}
			return submitOrder(order, parametersJson);
		}

		protected KeyValuePair<APIResult, long> submitOrder(String clOrdID, int feedID, int marketID, Side side, MFFloat? amount, MFFloat? price, MFFloat? stopPrice, MFFloat? maxShowAmt, MFFloat? minFillAmt, OrderType ordType, TimeInForce tif, OrderParameters parameters = null) {

			SubmitOrder order = new SubmitOrder();
			order.clOrdID = clOrdID;
			order.feedID = feedID;
			order.marketID = marketID;
			order.side = side;
			order.amount = (amount == null ? MFFloat.NA : (MFFloat)amount);
			order.price = (price == null ? MFFloat.NA : (MFFloat)price);
			order.stopPrice = (stopPrice == null ? MFFloat.NA : (MFFloat)stopPrice);
			order.maxShow = (maxShowAmt == null ? MFFloat.NA : (MFFloat)maxShowAmt);
			order.minAmount = (minFillAmt == null ? MFFloat.NA : (MFFloat)minFillAmt);
			order.ordType = ordType;
			order.timeInForce = tif;

			return submitOrder(order, parameters?.JsonParameters);
		}

		private KeyValuePair<APIResult, long> submitOrder(SubmitOrder order, String jsonParameters) {

			// lock on msgs for Feed + SubmitOrder
			Boolean fail = false;
			long orderID = -1L;
			APIResult result = APIResult.OK;
			RejectReason reason = RejectReason._INVALID;
			// The lock is taken by hand so the reject path can release it before callHandler,
			// which locks _deferred and may write to the notifier socket.
			Monitor.Enter(_sendlock);
			try {
				// clOrdId is a required field
				if (String.IsNullOrEmpty(order.clOrdID)) {
					result = APIResult.INVALID_CLIENT_ORDERID;
				}
				// clOrdId should be unique
				else if (_clOrdIDs.ContainsKey(order.clOrdID)) {
					reason = RejectReason.DUPLICATE_ORDER;
					result = APIResult.DUPLICATE_CLIENT_ORDERID;
				} else if (order.side == Side._INVALID || order.ordType == OrderType._INVALID) {
					reason = RejectReason.INVALID_ORDER;
					result = APIResult.INVALID_PARAMETER;
				}

				if (APIResult.OK != result) {
					/* exception flow; release lock now! */
					Monitor.Exit(_sendlock);
					// fail stops the finally block from releasing the lock a second time.
					fail = true;

					OrderRejectedMessage rej = new OrderRejectedMessage();
					rej.contents = new OrderRejected();
					rej.contents.orderID = orderID;
					rej.contents.clOrdID = order.clOrdID;
					rej.contents.sequenceID = -1;
					rej.contents.timeApiClient = MFUtil.now();
					rej.contents.feedID = -1;
					rej.contents.marketID = -1;
					rej.contents.reason = reason;
					callHandler(rej);
					// The returned order ID is 0 on rejection, while the rejection callback
					// carries -1.
					return new KeyValuePair<APIResult, long>(result, 0);
				}

				// The ID is allocated and the clOrdID registered under the same lock as the
				// duplicate check, so two threads cannot both claim one clOrdID.
				orderID = _orderIDs.allocate();
				if (order.clOrdID != null && order.clOrdID.Length > 0) {
					_clOrdIDs.Add(order.clOrdID, orderID);
				}
			} finally {
				if (!fail)
					Monitor.Exit(_sendlock);
			}

			// The message is sent outside the lock; send takes _sendlock itself.
			SubmitOrderMessage msg = new SubmitOrderMessage();
			msg.contents = order;
			msg.contents.orderID = orderID;
			msg.contents.timeApiClient = MFUtil.now();
			msg.userID = 0;
			msg.quoteID = jsonParameters;
			result = send(msg);
			return new KeyValuePair<APIResult, long> (result, orderID);
		}

		/** Modify order (version 9.1 support).  This version has preset
		 * timeInForce.  The system will accept new amount/price but maintain the
		 * same clOrdID.
		 * @param clOrdID      the order identifier
		 * @param clNewID      a modified order id (should be unique for the session)
		 * @param amount       The modified amount to trade
		 *                     (to keep the same amount, populate newAmount)
		 *                     If set as MFFloat.NA the system will keep the
		 *                     original amount.
		 * @param price        The modified price for the order.  Use NA
		 *                     (or same price) to keep price unchanged.
		 * @param extra        an extra parameters if available
		 * @return APIResult (all error states) -- see APIResult    -26, -27, -34 through -37
		 * and order ID is assigned if APIResult.OK
		 * @throws APIResult
		 */
		protected KeyValuePair<APIResult, long> modifyOrder(String clOrdID, String clNewID, MFFloat? amount, MFFloat? price, OrderParameters parameters = null) {
			ModifyOrder order = new ModifyOrder();
			order.clOrdID = clOrdID;
			order.clNewID = clNewID;
			order.amount = (amount == null ? MFFloat.NA : (MFFloat)amount);
			order.price = (price == null ? MFFloat.NA : (MFFloat)price);
			order.feedID = -1;
			order.marketID = -1;
			order.side = Side.BID;
			order.ordType = OrderType.MARKET;
			order.timeInForce = TimeInForce.GTC;
			order.extra = parameters?.JsonParameters;
			return modifyOrder(order);
		}

		/** @hide */
		private KeyValuePair<APIResult, long> modifyOrder(ModifyOrder order) {
			// Only clOrdID, clNewID, amount, price and extra come from the caller. The other
			// ModifyOrder fields are fixed values set by the public overload.
			long orderID = -1L;

			// lock on msgs for Feed + ModifyOrder
			Boolean fail = false;
			Monitor.Enter(_sendlock);
			try {
				Boolean found = _clOrdIDs.ContainsKey(order.clOrdID);
				if (found) {
					orderID = _clOrdIDs[order.clOrdID];
				}
				if (!found) {
					/* exception flow; release lock now! */
					Monitor.Exit(_sendlock);
					fail = true;
					OrderRejectedMessage rej = new OrderRejectedMessage();
					rej.contents = new OrderRejected();
					rej.contents.orderID = -1;
					// The rejection reports the new ID the caller supplied, because the old one
					// was not found.
					rej.contents.clOrdID = order.clNewID;
					rej.contents.sequenceID = -1;
					rej.contents.timeApiClient = MFUtil.now();
					rej.contents.feedID = order.feedID;
					rej.contents.marketID = order.marketID;
					rej.contents.reason = RejectReason.UNKNOWN_ORDER;
					callHandler(rej);
					return new KeyValuePair<APIResult, long>(APIResult.INVALID_CLIENT_ORDERID, orderID);
				}
				// clOrdId should be unique
				if (order.clNewID != null && order.clNewID.Length > 0) {
					// The new clOrdID maps to the same order ID, and the old clOrdID entry is
					// kept, so either one resolves to the order.
					_clOrdIDs[order.clNewID] = orderID;
				}
			} finally {
				if (!fail)
					Monitor.Exit(_sendlock);
			}

			ModifyOrderMessage msg = new ModifyOrderMessage();
			msg.contents = order;
			msg.contents.orderID = orderID;
			msg.contents.timeApiClient = MFUtil.now();
			msg.userID = 0;
			APIResult error = send(msg);
			return new KeyValuePair<APIResult, long> (error, orderID);
		}

		/** Cancel order by the feed ID, marketID, and CliOrdId of the order.
		  * @param cxlID      The unique alphanumeric client cancel identifier.
		  * @return APIResult (all error states) -- see APIResult    -20 through -23, -28, -39, -44
		 * order cancel has been accepted by the feed if APIResult.OK, but not
		 * that the cancel has been confirmed.
		 * @throws APIResult
		 */
		protected APIResult cancelOrder(String cxlID, String clOrdID) {
			long orderID = -1;
			Boolean found = false;
			lock (_sendlock) {
				found = _clOrdIDs.ContainsKey(clOrdID);
				if (found) {
					orderID = _clOrdIDs[clOrdID];
				}
			}
			if (!found) {
				OrderCancelRejectedMessage rej = new OrderCancelRejectedMessage();
				rej.contents = new OrderCancelRejected();
				rej.contents.orderID = orderID;
				rej.contents.clOrdID = clOrdID;
				rej.contents.exOrdID = "";
				rej.contents.cxlID = cxlID;
				rej.contents.sequenceID = -1;
				rej.contents.feedID = -1;
				rej.contents.marketID = -1;
				rej.contents.reason = CancelRejectReason.UNKNOWN_ORDER;
				rej.contents.timeApiClient = MFUtil.now();
				callHandler(rej);
				return APIResult.INVALID_ORDERID;
			}
			return cancelOrder(cxlID, orderID, clOrdID);
		}

		/** Cancel order by a generated order identifier (APIResult.INVALID_ORDERID if not registered)
		  * @param cxlID      The unique alphanumeric client cancel identifier.
		  * @param orderID      The order identifier.
		  * @return APIResult (all error states) -- see APIResult
		 * order cancel has been accepted by the feed if APIResult.OK, but not
		 * that the cancel has been confirmed.
		 * @throws APIResult
		 */
		protected APIResult cancelOrder(string cxlID, long orderID) {
			return cancelOrder(cxlID, orderID, "");
		}

		protected APIResult cancelOrder(String cxlID, long orderID, String clOrdID) {
			bool found;
			lock (_sendlock) {
				// lock because order cancel may also need to retrieve / remove entry
				found = _orderIDs.contains(orderID);
			}
			if (!found) {
				OrderCancelRejectedMessage rej = new OrderCancelRejectedMessage();
				rej.contents = new OrderCancelRejected();
				rej.contents.orderID = orderID;
				rej.contents.clOrdID = "";
				rej.contents.exOrdID = "";
				rej.contents.cxlID = cxlID;
				rej.contents.sequenceID = -1;
				rej.contents.feedID = -1;
				rej.contents.marketID = -1;
				rej.contents.reason = CancelRejectReason.UNKNOWN_ORDER;
				rej.contents.timeApiClient = MFUtil.now();
				callHandler(rej);
				return APIResult.INVALID_ORDERID;
			}
			CancelOrderMessage msg = new CancelOrderMessage();
			msg.contents = new CancelOrder();
			msg.contents.orderID = orderID;
			msg.contents.cxlID = cxlID;
			// The feed and market are sent as 0; the order is identified by orderID and clOrdID.
			msg.contents.feedID = 0;
			msg.contents.marketID = 0;
			msg.contents.clOrdID = clOrdID;
			msg.contents.timeApiClient = MFUtil.now();
			msg.contents.timeApiServer = 0;
			msg.contents.timeHandler = 0;
			return send(msg);
		}

		/** Cancel all orders registered to the trade session/timebase (APIResult.CANCEL_ALL_INCOMPLETE if partial).
		  * APIResult.OK will be returned if a given feed has none to cancel.
		  * @param cxlID      The unique alphanumeric client cancel identifier in the range [0-9A-Za-z], less than 20 characters.
		 * @return APIResult errors for none feeds are defined as follows: -46 through -59.  APIResult.OK if none or
		 * all have been cancelled, APIResult.CANCEL_ALL_INCOMPLETE if partial
		 * failure, all other APIResult values indicate fatal errors.
		 * @throws APIException
		 */
		protected APIResult cancelAll(int feedID, String cxlID) {
			CancelAllOrderMessage msg = new CancelAllOrderMessage();
			msg.contents = new CancelAllOrder();
			msg.contents.feedID = feedID;
			msg.contents.cxlID = cxlID;
			msg.userID = 0;
			msg.contents.timeApiClient = MFUtil.now();
			return send(msg);
		}

		/** Cancel all orders (no feed specification).
		  *  This is the same as multiple calls of cancelAll of each feed
		  * and returns APIResult.CANCEL_ALL_INCOMPLETE when any one of
		  * feed api returns APIResult.CANCEL_ALL_INCOMPLETE.
		 * @param cxlID      The unique alphanumeric client cancel identifier.
		 * @return APIResult.OK if all feeds returns APIResult.OK, APIResult.CANCEL_ALL_INCOMPLETE if any
		 *         feed return this value and no other errors (fatal errors return
		 *         immediately).
		 * @throws APIException
		 */
		protected APIResult cancelAll(string cxlID) {
			List<int> feedIDs;
			lock (_cfglock) {
				// The IDs are copied under _cfglock so a ConfigMessage arriving during the loop
				// cannot change the list. Feeds are cancelled in ascending ID order, stopping at
				// the first non-OK result.
				feedIDs = new List<int>(_sortedFeedIDs);
			}
			APIResult result = APIResult.OK;
			foreach (int feedID in feedIDs) {
				result = cancelAll(feedID, cxlID);
				if (!APIResult.OK.Equals(result)) {
					return result;
				}
			}
			return APIResult.OK;
		}
		#endregion
		#region Handler Methods
		protected virtual void onStart() {
		}

		protected virtual void onStop() {
		}

		protected virtual void onDisconnect() {
		}

		protected virtual void onConnect() {
		}

		protected virtual void onHeartbeat(Heartbeat heartbeat) {
		}

		protected virtual void onSubscriptionEvent(SubscriptionEvent subscriptionEvent) {
		}

		protected virtual void onMarketData(MarketView marketData) {
		}

		protected virtual void onEventReport(EventReport eventReport) {
		}

		protected virtual void onDateRollover(DateRollover dateRollover) {
		}

		protected virtual void onBatchComplete(int batchDefID) {
		}

		protected virtual void onOrderReceived(OrderReceived orderReceived) {
		}

		protected virtual void onOrderRejected(OrderRejected orderRejected) {
		}

		protected virtual void onOrderSubmitted(OrderSubmitted orderSubmitted) {
		}

		protected virtual void onOrderCanceled(OrderCanceled orderCanceled) {
		}

		protected virtual void onOrderCancelRejected(OrderCancelRejected orderCancelRejected) {
		}

		protected virtual void onDropCopy(DropCopy dropCopy) {
		}

		protected virtual void onTradeCapture(TradeCapture tradeCapture) {
		}

		protected virtual void onOrderDone(OrderDone orderDone) {
		}

		protected virtual void onReplayDone(ReplayDone replayDone) {
		}

		protected virtual void onLockResponse(LockResponse lockResponse) {
		}

		protected virtual void onRiskResponse(RiskResponse riskResponse) {
		}

		protected virtual void onQuoteRequest(QuoteRequest msg) {
		}

		protected virtual void onMassQuoteAck(MassQuoteAck msg) {
		}

		protected virtual void onNewOrder(NewOrder msg) {
		}

		protected virtual void onOrderTimeout(OrderTimeout msg) {
		}

		protected virtual void onTradeCaptureAck(TradeCaptureAck msg) {
		}

		protected virtual void onJsonFromServer(JsonFromServer msg) {
		}
		#endregion
		#region Handlers
		/**
		 * Handle admin lock response event. (by subclass).
		 *
		 * @param msg the typed message
		 */
		public void handle(RiskResponseMessage msg) {
			onRiskResponse(msg.contents);
		}

		/**
		 * Handle admin lock response event. (by subclass).
		 *
		 * @param msg the typed message
		 */
		public void handle(LockResponseMessage msg) {
			onLockResponse(msg.contents);
		}

		public void handle(OrderReceivedMessage msg) {
			msg.contents.timeApiClient = MFUtil.now();
			updateLastSequenceID(msg.contents.feedID, msg.contents.sequenceID);
			onOrderReceived(msg.contents);
		}

		public void handle(OrderSubmittedMessage msg) {
			msg.contents.timeApiClient = MFUtil.now();
			updateLastSequenceID(msg.contents.feedID, msg.contents.sequenceID);
			onOrderSubmitted(msg.contents);
		}

		public void handle(OrderRejectedMessage msg) {
			lock (_sendlock) {
				_orderIDs.remove(msg.contents.orderID);
				// A client-side duplicate reject carries orderID -1 with the existing clOrdID. The
				// entry is removed only when it maps to this orderID, which keeps the live order's
				// mapping. Using ?? "" keeps ContainsKey from receiving null.
				if (_clOrdIDs.ContainsKey(msg.contents.clOrdID ?? "") && _clOrdIDs[msg.contents.clOrdID] == msg.contents.orderID) {
					_clOrdIDs.Remove(msg.contents.clOrdID);
				}
			}
			msg.contents.timeApiClient = MFUtil.now();
			updateLastSequenceID(msg.contents.feedID, msg.contents.sequenceID);
			onOrderRejected(msg.contents);
		}

		public void handle(OrderCanceledMessage msg) {
			lock (_sendlock) {
				_orderIDs.remove(msg.contents.orderID);
				_clOrdIDs.Remove(msg.contents.clOrdID);
			}
			msg.contents.timeApiClient = MFUtil.now();
			updateLastSequenceID(msg.contents.feedID, msg.contents.sequenceID);
			onOrderCanceled(msg.contents);
		}

		public void handle(OrderCancelRejectedMessage msg) {
			msg.contents.timeApiClient = MFUtil.now();
			updateLastSequenceID(msg.contents.feedID, msg.contents.sequenceID);
			onOrderCancelRejected(msg.contents);
		}

		public void handle(DropCopyMessage msg) {
			msg.contents.timeApiClient = MFUtil.now();
			updateLastSequenceID(msg.contents.feedID, msg.contents.sequenceID);
			onDropCopy(msg.contents);
		}

		public void handle(TradeCaptureMessage msg) {
			msg.contents.timeApiClient = MFUtil.now();
			updateLastSequenceID(msg.contents.feedID, msg.contents.sequenceID);
			onTradeCapture(msg.contents);
		}

		public void handle(OrderDoneMessage msg) {
			lock (_sendlock) {
				_orderIDs.remove(msg.contents.orderID);
				_clOrdIDs.Remove(msg.contents.clOrdID);
			}
			msg.contents.timeApiClient = MFUtil.now();
			updateLastSequenceID(msg.contents.feedID, msg.contents.sequenceID);
			onOrderDone(msg.contents);
		}

		public void handle(QuoteRequestMessage msg) {
			msg.contents.timeApiClient = MFUtil.now();
			onQuoteRequest(msg.contents);
		}

		public void handle(RejectQuoteRequestMessage msg) {
			handleDisallowed(msg);
		}

		public void handle(CancelQuoteMessage msg) {
			handleDisallowed(msg);
		}

		public void handle(MassQuoteMessage msg) {
			handleDisallowed(msg);
		}

		public void handle(MassQuoteAckMessage msg) {
			msg.contents.timeApiClient = MFUtil.now();
			onMassQuoteAck(msg.contents);
		}

		public void handle(NewOrderMessage msg) {
			msg.contents.timeApiClient = MFUtil.now();
			updateLastSequenceID(msg.contents.feedID, msg.contents.sequenceID);
			onNewOrder(msg.contents);
		}

		public void handle(RejectOrderMessage msg) {
			handleDisallowed(msg);
		}

		public void handle(AcceptOrderMessage msg) {
			handleDisallowed(msg);
		}

		public void handle(OrderTimeoutMessage msg) {
			msg.contents.timeApiClient = MFUtil.now();
			updateLastSequenceID(msg.contents.feedID, msg.contents.sequenceID);
			onOrderTimeout(msg.contents);
		}

		public void handle(TradeCaptureAckMessage msg) {
			msg.contents.timeApiClient = MFUtil.now();
			updateLastSequenceID(msg.contents.feedID, msg.contents.sequenceID);
			onTradeCaptureAck(msg.contents);
		}

		public void handle(EventReportMessage msg) {
			_log.fine("handle(EventReportMessage): \n" + msg);
			onEventReport(msg.contents);
		}

		public void handle(ReplayDoneMessage msg) {
			_log.fine("handle(ReplayDoneMessage): \n" + msg);
			onReplayDone(msg.contents);
		}

		public void handle(DateRolloverMessage msg) {
			_log.fine("handle(DateRolloverMessage): \n" + msg);
			onDateRollover(msg.contents);
		}

		public void handle(JsonFromServer msg) {
		}

		/** Disallowed messages. */
		public void handle(RequestSnapshotMessage msg) {
			handleDisallowed(msg);
		}

		/** Log a client event message with INFO level. */
		public void log(String message) {
			log(message, LogLevel.LOGINFO);
		}

		/** Log a client event message with specified level. */
		public void log(string message, LogLevel level) {
			_log.info(message);
			// Only the copy sent to the server is cut to 65,536 characters; the local log gets the
			// full text.
			if (message.Length > 65536)
				message = message.Substring(0, 65536);
			InsertLogMessage msg = new InsertLogMessage();
			msg.description = message;
			msg.level = level;
			send(msg);
		}

		public void test(APITest test) {
			/** Disallow invoking this test which expects the server to raise process an event.*/
			if (APITest.INVOKE_EVENT_REPORT.Equals(test)) {
				return;
			} else if (APITest.FORCE_LOCAL_DISCONNECT.Equals(test)) {
				closeSockets();
				return;
			}
			TestMessage msg = new TestMessage();
			msg.test = test;
			send(msg);
		}

		/**
		 * Disallow 'im' connection level message.
		 *
		 * @param msg the typed message
		 */
		public void handle(RuThereMessage msg) {
			handleDisallowed(msg);
		}

		public void handle(VersionMessage msg) {
			handleDisallowed(msg);
		}

		public void handle(InsertLogMessage msg) {
			handleDisallowed(msg);
		}

		public void handle(ClientConnectMessage msg) {
			handleDisallowed(msg);
		}

		public void handle(ReplayMessage msg) {
			handleDisallowed(msg);
		}

		public void handle(BatchRegisterMessage msg) {
			handleDisallowed(msg);
		}

		public void handle(BatchUnregisterMessage msg) {
			handleDisallowed(msg);
		}

		public void handle(SubscribeMessage msg) {
			handleDisallowed(msg);
		}

		public void handle(UnsubscribeMessage msg) {
			handleDisallowed(msg);
		}

		public void handle(UnsubscribeAllMessage msg) {
			handleDisallowed(msg);
		}

		public void handle(SubmitOrderMessage msg) {
			handleDisallowed(msg);
		}

		public void handle(CancelOrderMessage msg) {
			handleDisallowed(msg);
		}

		public void handle(CancelAllOrderMessage msg) {
			handleDisallowed(msg);
		}

		public void handle(ModifyOrderMessage msg) {
			handleDisallowed(msg);
		}

		/**
		 * Disallow JSON to server message.
		 *
		 * @param msg the typed message
		 */
		public void handle(JsonFromClient msg) {
			handleDisallowed(msg);
		}

		public void handle(LockUserMessage msg) {
			_log.severe("Unexpected message: "+ msg.getMsgType());
		}

		public virtual void handle(TradeLimitDataMessage msg) {
			_log.severe("Unexpected message: "+ msg.getMsgType());
		}

		private void handleDisallowed(IMessage msg) {
			_log.severe("Unexpected message: " + msg);
		}

		private void updateLastSequenceID(int feedID, int sequenceID) {
			// The stored sequence only moves forward here, while handle(LastSequenceIDMessage)
			// overwrites it unconditionally.
			if (!_feedSeqIDMap.ContainsKey(feedID) || sequenceID > _feedSeqIDMap[feedID]) {
				_feedSeqIDMap[feedID] = sequenceID;
			}
		}
		#endregion

		/** Internal exception for socket and protocol failures during dispatch. */
		private class MFException : Exception {
			public MFException() {
			}

			public MFException(String message) : base(message) {
			}

			public MFException(Exception cause) : base("MF", cause) {
			}
		}
	}
}
