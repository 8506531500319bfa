namespace com.norlelix.api
{
	using System;
	using System.IO;
	using System.Text;
	using System.Collections.Generic;


	/// <summary>
	///  A MFAdmin extends the functionality of MFBaseClient to perform admin functions.
	/// <para>
	///  This API is not thread safe.
	/// </para>
	/// </summary>
	public class MFAdmin : MFBaseClient
	{
		/// <summary>
		/// this value is for local tests only and specifies no feed filter </summary>
		public static readonly int FEED_NULL = 0;

		/// <summary>
		/// this value specifies all feeds, it is the default for a RiskLimit </summary>
		public static readonly int FEED_ALL = -1;

		/// <summary>
		/// this value specifies all markets, it is the default for a RiskLimit </summary>
		public static readonly int MARKET_ALL = -1;

		/// <summary>
		/// Negative nanosecond values mark special settlement dates. SUM is minus one day (86,400 s
		/// × 10^9) and CASH is minus two days. Both survive the whole-day truncation in
		/// consumeTradeLimitDataQueue unchanged.
		/// </summary>
		public static readonly long SETTL_DATE_SUM = -86400000000000L;
		public static readonly long SETTL_DATE_CASH = -172800000000000L;

		/// <summary>
		/// Set to MFUtil.now() each time a complete batch is applied; zero after each connect until
		/// then.
		/// </summary>
		protected long _riskTimestamp;

		/// <summary>
		/// Filled from TradeLimitData batches. The dictionary is changed in place, while the limit
		/// and usage arrays are replaced with new ones on each update.
		/// </summary>
		protected Dictionary<string, string[]> _userGroupChains = new Dictionary<string, string[]>();
		protected RiskLimit[] _riskLimits = new RiskLimit[0];
		protected RiskUsage[] _riskUsages = new RiskUsage[0];
		/// <summary>
		/// Holds the parts of a multi-message update until the last one arrives.
		/// </summary>
		protected List<TradeLimitDataMessage> _tradeLimitDataQueue = new List<TradeLimitDataMessage>();

		/// <summary>
		/// A tuple of min.max values for each risk.
		/// </summary>
		public class RiskLimit
		{
			public string group;

			/// <summary>
			/// Unset feed and market default to the all-wildcards, and unset amounts default to NA.
			/// </summary>
			public int feedID = FEED_ALL;
			public int marketID = MARKET_ALL;

			public MFDecimal nop = MFDecimal.NA;
			public MFDecimal dsl = MFDecimal.NA;
			public MFDecimal position = MFDecimal.NA;
			public MFDecimal pending = MFDecimal.NA;
			public MFDecimal orderQty = MFDecimal.NA;
			public MFDecimal throttle = MFDecimal.NA;

			public RiskLimit(string group)
			{
				this.group = group;
			}

			/// <summary>
			/// This overload leaves feedID at FEED_ALL.
			/// </summary>
			public RiskLimit(string group, int marketID, MFDecimal nop, MFDecimal dsl, MFDecimal position, MFDecimal pending, MFDecimal orderQty, MFDecimal throttle)
			{
				this.group = group;
				this.marketID = marketID;

				this.nop = nop;
				this.dsl = dsl;
				this.position = position;
				this.pending = pending;
				this.orderQty = orderQty;
				this.throttle = throttle;
			}

			public RiskLimit(string group, int feedID, int marketID, MFDecimal nop, MFDecimal dsl, MFDecimal position, MFDecimal pending, MFDecimal orderQty, MFDecimal throttle)
			{
				this.group = group;
				this.feedID = feedID;
				this.marketID = marketID;

				this.nop = nop;
				this.dsl = dsl;
				this.position = position;
				this.pending = pending;
				this.orderQty = orderQty;
				this.throttle = throttle;
			}

			/// <summary>
			/// Setters return this so calls can be chained.
			/// </summary>
			public RiskLimit setFeedID(int feedID)
			{
				this.feedID = feedID;
				return this;
			}

			public RiskLimit setMarketID(int marketID)
			{
				this.marketID = marketID;
				return this;
			}

			public RiskLimit setNop(MFDecimal nop)
			{
				this.nop = nop;
				return this;
			}

			public RiskLimit setDsl(MFDecimal dsl)
			{
				this.dsl = dsl;
				return this;
			}

			public RiskLimit setPosition(MFDecimal position)
			{
				this.position = position;
				return this;
			}

			public RiskLimit setPending(MFDecimal pending)
			{
				this.pending = pending;
				return this;
			}

			public RiskLimit setOrderQty(MFDecimal orderQty)
			{
				this.orderQty = orderQty;
				return this;
			}

			public RiskLimit setThrottle(MFDecimal throttle)
			{
				this.throttle = throttle;
				return this;
			}

			public override string ToString()
			{
				return ToString(false);
			}

			public string ToString(bool abridge)
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("<RiskLimit (");
				sb.Append(" group=").Append(group);

				// Abridged output omits fields still at their wildcard or NA default.
				if (!abridge || feedID != FEED_ALL)
				{
					sb.Append(" feedID=").Append(feedID);
				}

				if (!abridge || marketID != MARKET_ALL)
				{
					sb.Append(" marketID=").Append(marketID);
				}

				if (!abridge || nop != MFDecimal.NA)
				{
					sb.Append(" nop=").Append(nop);
				}

				if (!abridge || dsl != MFDecimal.NA)
				{
					sb.Append(" dsl=").Append(dsl);
				}

				if (!abridge || position != MFDecimal.NA)
				{
					sb.Append(" position=").Append(position);
				}

				if (!abridge || pending != MFDecimal.NA)
				{
					sb.Append(" pending=").Append(pending);
				}

				if (!abridge || orderQty != MFDecimal.NA)
				{
					sb.Append(" orderQty=").Append(orderQty);
				}

				if (!abridge || throttle != MFDecimal.NA)
				{
					sb.Append(" throttle=").Append(throttle);
				}

				sb.Append(" )>");

				return sb.ToString();
			}
		}

		/// <summary>
		/// A tuple of running max/min values for each risk.
		/// </summary>
		public class RiskUsage
		{
			public string group;
			public int marketID;

			public MFDecimal boughtBase;
			public MFDecimal soldBase;
			public MFDecimal boughtCounter;
			public MFDecimal soldCounter;

			public MFDecimal pendingBoughtBase = MFDecimal.NA;
			public MFDecimal pendingSoldBase = MFDecimal.NA;

			/// <summary>
			/// Defaults to the cash settlement marker, the creation time as syncTime, and
			/// FEED_NULL.
			/// </summary>
			public long settlDate = MFAdmin.SETTL_DATE_CASH;
			public long syncTime = MFUtil.now();

			public int feedID = MFAdmin.FEED_NULL;

			public RiskUsage(string group, int marketID, MFDecimal boughtBase, MFDecimal soldBase, MFDecimal boughtCounter, MFDecimal soldCounter)
			{
				this.group = group;
				this.marketID = marketID;
				this.boughtBase = boughtBase;
				this.soldBase = soldBase;
				this.boughtCounter = boughtCounter;
				this.soldCounter = soldCounter;
			}

			public RiskUsage(string group, int marketID, MFDecimal boughtBase, MFDecimal soldBase, MFDecimal boughtCounter, MFDecimal soldCounter, MFDecimal pendingBoughtBase, MFDecimal pendingSoldBase, long settlDate, long syncTime, int feedID)
			{
				this.group = group;
				this.marketID = marketID;
				this.boughtBase = boughtBase;
				this.soldBase = soldBase;
				this.boughtCounter = boughtCounter;
				this.soldCounter = soldCounter;
				this.pendingBoughtBase = pendingBoughtBase;
				this.pendingSoldBase = pendingSoldBase;
				this.settlDate = settlDate;
				this.syncTime = syncTime;
				this.feedID = feedID;
			}

			public RiskUsage setSettlDate(long settlDate)
			{
				this.settlDate = settlDate;
				return this;
			}

			public RiskUsage setSyncTime(long syncTime)
			{
				this.syncTime = syncTime;
				return this;
			}

			public RiskUsage setFeedID(int feedID)
			{
				this.feedID = feedID;
				return this;
			}

			public override string ToString()
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("<RiskUsage (");
				sb.Append(" group=").Append(group);
				sb.Append(" marketID=").Append(marketID);
				sb.Append(" boughtBase=").Append(boughtBase);
				sb.Append(" soldBase=").Append(soldBase);
				sb.Append(" boughtCounter=").Append(boughtCounter);
				sb.Append(" soldCounter=").Append(soldCounter);
				sb.Append(" pendingBoughtBase=").Append(pendingBoughtBase);
				sb.Append(" pendingSoldBase=").Append(pendingSoldBase);
				sb.Append(" settlDate=").Append(settlDate);
				sb.Append(" syncTime=").Append(syncTime);
				sb.Append(" feedID=").Append(feedID);
				sb.Append(" )>");
				return sb.ToString();
			}
		}

		/// <summary>
		/// Represents the position for a trading group on a market.
		/// </summary>
		public class RiskMarketPosition : RiskUsage
		{
			protected RiskMarketPosition(string group, int marketID, MFDecimal boughtBase, MFDecimal soldBase) : base(group, marketID, boughtBase, soldBase, MFDecimal.NA, MFDecimal.NA)
			{
			}

			/// <summary>
			/// Splits a signed position into bought and sold sides: 5 gives bought 5 and sold 0,
			/// while -5 gives bought 0 and sold 5. An invalid position such as NA is passed to both
			/// sides unchanged.
			/// </summary>
			public RiskMarketPosition(string group, int marketID, MFDecimal position, long syncTime) : base(group, marketID, !MFDecimal.isValid(position) ? position : position.gte(MFDecimal.ZERO) ? position : MFDecimal.ZERO, !MFDecimal.isValid(position) ? position : position.gte(MFDecimal.ZERO) ? MFDecimal.ZERO : position.abs(), MFDecimal.NA, MFDecimal.NA)
			{
				setSettlDate(MFAdmin.SETTL_DATE_SUM);
				setFeedID(MFAdmin.FEED_ALL);

				// syncTime must be UTC nanoseconds, and 10^18 ns is about 2001. A smaller value is
				// logged and the construction-time default is kept. Settlement date and feed are
				// already set at that point.
				if (syncTime < 1000000000000000000L)
				{
					Logger.getLogger("com.norlelix.api").severe("Invalid syncTime, expected UTC nanoseconds: " + syncTime);
					return;
				}

				setSyncTime(syncTime);
			}

			public MFDecimal getPositionRealized()
			{
				return MFDecimal.valueOf(boughtBase.toDouble() - soldBase.toDouble());
			}

			public MFDecimal getPositionPotential()
			{
				// Invalid pending amounts count as zero.
				double pending_bought = MFDecimal.isValid(pendingBoughtBase) ? pendingBoughtBase.toDouble() : 0.0d;
				double pending_sold = MFDecimal.isValid(pendingSoldBase) ? pendingSoldBase.toDouble() : 0.0d;
				double buy = (boughtBase.toDouble() - soldBase.toDouble()) + pending_bought;
				double sell = (boughtBase.toDouble() - soldBase.toDouble()) - pending_sold;

				// Reports whichever of the buy-side and sell-side outcome is larger in magnitude,
				// preferring sell on a tie. Example: net 10, pending bought 5 and pending sold 30
				// give buy 15 and sell -20, so -20.
				return MFDecimal.valueOf(Math.Abs(buy) > Math.Abs(sell) ? buy : sell);
			}

			public override string ToString()
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("<RiskMarketPosition (");
				sb.Append(" group=").Append(group);
				sb.Append(" marketID=").Append(marketID);
				sb.Append(" positionRealized=").Append(getPositionRealized());
				sb.Append(" positionPotential=").Append(getPositionPotential());
				sb.Append(" syncTime=").Append(syncTime);
				sb.Append(" feedID=").Append(feedID);
				sb.Append(" )>");
				return sb.ToString();
			}
		}

		private MFAdminHandler handler;

		public MFAdmin(string _username, string _password, string _hostname1, int _port1) : base(_username, _password, _hostname1, _port1)
		{
		}

		public MFAdmin(string _username, string _password, string _hostname1, int _port1, string _hostname2, int _port2) : base(_username, _password, _hostname1, _port1, _hostname2, _port2)
		{
		}

		protected override APIResult connectOne(string host, int port)
		{
			// Reset data structures on each connect.
			_userGroupChains.Clear();
			_riskLimits = new RiskLimit[0];
			_riskUsages = new RiskUsage[0];

			_riskTimestamp = 0;
			// Drops any partial batch left over from the previous connection.
			_tradeLimitDataQueue.Clear();

			return base.connectOne(host, port);
		}

		/// <summary>
		/// Run MFAdmin with the specified callbacks.
		/// </summary>
		/// <seealso cref= MFAdminHandler </seealso>
		/// <param name="handler"> the callback handler </param>
		/// <returns> see <seealso cref="APIResult"/>, INVALID_PARAMETER if no callback handler was specified </returns>
		public APIResult run(MFAdminHandler handler)
		{
			if (handler == null)
			{
				return APIResult.INVALID_PARAMETER;
			}

			try
			{
				// The on* overrides call handler without a null check. It is set only for the
				// duration of run and cleared even if run throws.
				this.handler = handler;
				return run(handler, true);
			}
			finally
			{
				this.handler = null;
			}
		}

		/// <summary>
		/// Static method to create and open an MFAdmin on the specified host.
		/// </summary>
		/// <param name="user"> </param>
		/// <param name="pass"> </param>
		/// <param name="host">
		/// @return </param>
		/// <exception cref="IOException"> if could not connect </exception>
		public static MFAdmin open(string user, string pass, string host, int port)
		{
			return open(user, pass, host, port, null, 0);
		}

		/// <summary>
		/// Static method to create and open an MFAdmin on the specified hosts.
		/// </summary>
		/// <param name="user"> </param>
		/// <param name="pass"> </param>
		/// <param name="_hostname1">
		/// @return </param>
		/// <exception cref="IOException"> if could not connect </exception>
		public static MFAdmin open(string user, string pass, string _hostname1, int _port1, string _hostname2, int _port2)
		{
			MFAdmin client = new MFAdmin(user, pass, _hostname1, _port1, _hostname2, _port2);
			APIResult res = client.connect();
			if (res != APIResult.OK)
			{
				// Any result other than OK becomes an IOException that names the result.
				throw new IOException("Could not connect: '" + res + "'");
			}
			return client;
		}

		/// <summary>
		/// Subscribe to receive market data for the given feedID and marketID
		/// </summary>
		/// <seealso cref= MarketView </seealso>
		/// <param name="feedID"> the value of the field indicating the price feed. This value is set by the administrator. </param>
		/// <param name="marketID"> the value of the market field, indicating the financial market we refer to.  This value is set by the administrator. </param>
		/// <param name="clSubID"> a unique client-generated ID for this subscription, protocol is not set on invalid ClSubID value </param>
		public APIResult subscribeMD(int feedID, int marketID, string clSubID)
		{
			return base.subscribeMD(feedID, marketID, clSubID);
		}

		/// <summary>
		/// Subscribe to receive market data for the given feedID and marketID
		/// </summary>
		/// <seealso cref= MarketView </seealso>
		/// <param name="feedID"> the value of the field indicating the price feed. This value is set by the administrator. </param>
		/// <param name="marketID"> the value of the market field, indicating the financial market we refer to.  This value is set by the administrator. </param>
		public APIResult subscribeMD(int feedID, int marketID)
		{
			return base.subscribeMD(feedID, marketID);
		}

		/// <summary>
		/// Subscribe to receive order flow for the given feedID.
		/// </summary>
		/// <seealso cref= #subscribeOF(int) </seealso>
		/// <param name="feedID"> </param>
		/// <param name="clSubID"> a unique client-generated ID for this subscription, protocol is not set on invalid ClSubID value </param>
		public APIResult subscribeOF(int feedID, string clSubID)
		{
			return base.subscribeOF(feedID, clSubID);
		}

		public APIResult subscribeOF(int feedID)
		{
			return base.subscribeOF(feedID);
		}

		public APIResult subscribeAllMD()
		{
			return base.subscribeAllMD();
		}

		public APIResult unsubscribeMD(int feedID, int marketID, string clSubID)
		{
			return base.unsubscribeMD(feedID, marketID, clSubID);
		}

		public APIResult unsubscribeMD(int feedID, int marketID)
		{
			return base.unsubscribeMD(feedID, marketID);
		}

		public APIResult unsubscribeOF(int feedID, string clSubID)
		{
			return base.unsubscribeOF(feedID, clSubID);
		}

		public APIResult unsubscribeOF(int feedID)
		{
			return base.unsubscribeOF(feedID);
		}

		internal static string getLimitID(string mfUser, string group, int feedID, int marketID)
		{
			// Example: user a, group g, feed -1, market 7 gives a_g_-1_7.
			return mfUser + "_" + group + "_" + feedID + "_" + marketID;
		}

		internal static string addUpdateType(string id, bool doReplace)
		{
			return (doReplace ? "__replace__" : "__doDelta__") + id;
		}

		internal static string delUpdateType(string id)
		{
			// Replace removes every occurrence of the prefix, not only the leading one. An id with
			// neither prefix comes back unchanged.
			if (id.StartsWith("__replace__"))
			{
				return id.Replace("__replace__", "");
			}
			return id.Replace("__doDelta__", "");
		}

		/// <summary>
		/// Applies a complete batch in arrival order. A snapshot message clears the user map and
		/// replaces limits and usages outright. A delta merges by key, and incoming entries win
		/// over stored ones.
		/// </summary>
		private void consumeTradeLimitDataQueue()
		{
			foreach (TradeLimitDataMessage msg in _tradeLimitDataQueue)
			{
				if (msg.contents.isSnapshot)
				{
					// The clear happens per message, so a snapshot flag on a later message also
					// discards users added by earlier messages in the batch.
					_userGroupChains.Clear();
				}

				// map of users -> group chains
				for (int i = 0;i < msg.contents.userHierarchy.Length;i++)
				{
					TradeHierarchy tmpHierarchy = msg.contents.userHierarchy[i];
					// A later entry for the same user overwrites the earlier group chain.
					_userGroupChains[tmpHierarchy.userName] = tmpHierarchy.groupNames;
				}

				List<RiskLimit> tmpRiskLimits = new List<RiskLimit>();

				for (int i = 0;i < msg.contents.groupLimits.Length;i++)
				{
					TradeLimit tmpTradeLimit = msg.contents.groupLimits[i];
					tmpRiskLimits.Add(new RiskLimit(tmpTradeLimit.groupName, tmpTradeLimit.feedID, tmpTradeLimit.marketID, tmpTradeLimit.nopAmount, tmpTradeLimit.dslAmount, tmpTradeLimit.positionAmount, tmpTradeLimit.pendingAmount, tmpTradeLimit.singleAmount, tmpTradeLimit.throttleCap));
				}

				// add in the results to all limits we have stored
				if (!msg.contents.isSnapshot)
				{
					// Keeps stored limits that the delta does not mention. Matching uses the same
					// user_group_feed_market key that setRisk sends.
					foreach (RiskLimit tmpLimit in this._riskLimits)
					{
						bool missingLimit = true;
						string tmpLimitID = getLimitID(this._username, tmpLimit.group, tmpLimit.feedID, tmpLimit.marketID);
						foreach (RiskLimit tmpLimitNew in tmpRiskLimits)
						{
							string tmpNewLimitID = getLimitID(this._username, tmpLimitNew.group, tmpLimitNew.feedID, tmpLimitNew.marketID);
							if (tmpLimitID.Equals(tmpNewLimitID))
							{
								missingLimit = false;
								break;
							}
						}
						// if not, then add it back into the final results
						if (missingLimit)
						{
							tmpRiskLimits.Add(tmpLimit);
						}

					}

				}

				// assign our new array of results
				this._riskLimits = tmpRiskLimits.ToArray();

				List<RiskUsage> tmpRiskUsages = new List<RiskUsage>();

				for (int i = 0;i < msg.contents.groupStates.Length;i++)
				{
					TradeState tmpTradeState = msg.contents.groupStates[i];

					// truncate the settlement time to the start of its day, in nanoseconds
					DateTime time = new DateTime(1970, 1, 1);
					// The long cast drops the sub-second part before the day is truncated.
					// Example: 90,000 s in nanoseconds (one day plus one hour) becomes
					// 86,400,000,000,000.
					time = time.AddSeconds((long)(tmpTradeState.settlTime / 1000000000d));
					long settlTimeNanos = (long)((time.Date - new DateTime(1970, 1, 1)).TotalSeconds * 1000000000d);
					RiskUsage tmpRiskUsage = new RiskUsage(tmpTradeState.groupName, tmpTradeState.marketID, tmpTradeState.boughtBase, tmpTradeState.soldBase, tmpTradeState.boughtCounter, tmpTradeState.soldCounter, tmpTradeState.pendingBoughtBase, tmpTradeState.pendingSoldBase, settlTimeNanos, tmpTradeState.syncTime, tmpTradeState.feedID);

					tmpRiskUsages.Add(tmpRiskUsage);
				}

				// add in the results to all usages we have stored
				if (!msg.contents.isSnapshot)
				{
					// Usages match on group, market, feed and settlement day together, so one
					// group can hold several usages that differ only by settlDate.
					foreach (RiskUsage tmpRiskUsage in this._riskUsages)
					{
						bool missingRiskUsage = true;

						foreach (RiskUsage tmpRiskUsageNew in tmpRiskUsages)
						{
							if (tmpRiskUsage.group.Equals(tmpRiskUsageNew.group) && tmpRiskUsage.marketID == tmpRiskUsageNew.marketID && tmpRiskUsage.feedID == tmpRiskUsageNew.feedID && tmpRiskUsage.settlDate == tmpRiskUsageNew.settlDate)
							{
								missingRiskUsage = false;
								break;
							}
						}
						// if not, then add it back into the final results
						if (missingRiskUsage)
						{
							tmpRiskUsages.Add(tmpRiskUsage);
						}
					}
				}
				// assign our new array as the master array.
				this._riskUsages = tmpRiskUsages.ToArray();
			}

			this._riskTimestamp = MFUtil.now();
		}

		public override void handle(TradeLimitDataMessage msg)
		{
			this._tradeLimitDataQueue.Add(msg);

			// Parts of a batch accumulate until the one with 0 remaining arrives, so the getters
			// only ever reflect complete batches.
			if (msg.contents.numRemainingMessages == 0)
			{
				consumeTradeLimitDataQueue();
				// Emptied after consuming so the next batch starts fresh.
				this._tradeLimitDataQueue.Clear();
			}
		}

		public APIResult allowClientsToConnect()
		{
			LockUserMessage lockMsg = new LockUserMessage();
			lockMsg.contents = new LockUser("SYSTEM_UNLOCK", false, "*Whisperer*");
			return send(lockMsg);
		}

		public APIResult lockUser(string clRequestID, string username, bool locked)
		{
			LockUserMessage lockMsg = new LockUserMessage();
			lockMsg.contents = new LockUser(clRequestID, locked, username);
			return send(lockMsg);
		}

		/// <summary>
		/// Sets the risk limits and usages on groups in your hierarchy.
		/// </summary>
		/// <param name="clRequestID"> a unique request ID for this operation </param>
		/// <param name="limits"> the risk limits to set </param>
		/// <param name="usages"> the risk usages to set </param>
		/// <param name="isSnapshot"> whether the data replaces all data held </param>
		public APIResult setRisk(string clRequestID, RiskLimit[] limits, RiskUsage[] usages, bool isSnapshot)
		{
			return this.setRisk(clRequestID, limits, usages, isSnapshot, true);
		}

		public APIResult setRisk(string clRequestID, RiskLimit[] limits, RiskUsage[] usages, bool isSnapshot, bool doReplace)
		{
			// The replace or delta mode travels as a prefix on the client data id; onRiskResponse
			// strips it again.
			string updateRequestID = addUpdateType(clRequestID, doReplace);
			List<TradeLimit> newLimits = new List<TradeLimit>();
			List<TradeState> newStates = new List<TradeState>();

			for (int i = 0;limits != null && i < limits.Length;i++)
			{
				TradeLimit tmpTradeLimit = new TradeLimit();
				tmpTradeLimit.limitID = MFAdmin.getLimitID(this._username, limits[i].group, limits[i].feedID, limits[i].marketID);
				tmpTradeLimit.groupName = limits[i].group;
				tmpTradeLimit.feedID = limits[i].feedID;
				tmpTradeLimit.marketID = limits[i].marketID;

				tmpTradeLimit.nopAmount = limits[i].nop;
				tmpTradeLimit.dslAmount = limits[i].dsl;
				tmpTradeLimit.positionAmount = limits[i].position;
				tmpTradeLimit.pendingAmount = limits[i].pending;
				tmpTradeLimit.singleAmount = limits[i].orderQty;
				tmpTradeLimit.throttleCap = limits[i].throttle;
				tmpTradeLimit.adminName = this._username;

				newLimits.Add(tmpTradeLimit);
			}

			for (int i = 0;usages != null && i < usages.Length;i++)
			{
				TradeState tmpTradeState = new TradeState();
				tmpTradeState.groupName = usages[i].group;
				tmpTradeState.marketID = usages[i].marketID;

				tmpTradeState.boughtBase = usages[i].boughtBase;
				tmpTradeState.soldBase = usages[i].soldBase;
				tmpTradeState.boughtCounter = usages[i].boughtCounter;
				tmpTradeState.soldCounter = usages[i].soldCounter;
				tmpTradeState.pendingBoughtBase = usages[i].pendingBoughtBase;
				tmpTradeState.pendingSoldBase = usages[i].pendingSoldBase;
				tmpTradeState.settlTime = usages[i].settlDate;
				tmpTradeState.syncTime = usages[i].syncTime;
				tmpTradeState.feedID = usages[i].feedID;

				newStates.Add(tmpTradeState);
			}

			// create chunks
			int messageSize = 0;
			List<TradeLimitDataMessage> messages = new List<TradeLimitDataMessage>();
			TradeLimitDataMessage tmpMsg = new TradeLimitDataMessage();
			tmpMsg.contents = new TradeLimitData();
			// One message always exists, so a call with no limits and no usages still sends a
			// single message with empty arrays.
			messages.Add(tmpMsg);

			// Limits
			List<TradeLimit> chunkLimits = new List<TradeLimit>();
			for (int i = 0; i < newLimits.Count; i++)
			{
				if (messages.Count == 0 || messageSize + 512 > 131072)
				{
					if (messages.Count > 0)
					{
						messages[messages.Count - 1].contents.groupLimits = chunkLimits.ToArray();
					}

					chunkLimits = new List<TradeLimit>();
					TradeLimitDataMessage newMsg = new TradeLimitDataMessage();
					newMsg.contents = new TradeLimitData();
					messages.Add(newMsg);
					messageSize = 0;
				}
				chunkLimits.Add(newLimits[i]);
				messageSize += 512;
			}
			messages[messages.Count - 1].contents.groupLimits = chunkLimits.ToArray();

			// States
			List<TradeState> chunkStates = new List<TradeState>();

			for (int i = 0; i < newStates.Count; i++)
			{
				if (messages.Count == 0 || messageSize + 512 > 131072)
				{
					if (messages.Count > 0)
					{
						messages[messages.Count - 1].contents.groupStates = chunkStates.ToArray();
					}

					chunkStates = new List<TradeState>();
					TradeLimitDataMessage newMsg = new TradeLimitDataMessage();
					newMsg.contents = new TradeLimitData();
					messages.Add(newMsg);
					messageSize = 0;
				}

				chunkStates.Add(newStates[i]);
				messageSize += 512;
			}

			messages[messages.Count - 1].contents.groupStates = chunkStates.ToArray();
			for (int i = 0; i < messages.Count; i++)
			{
				TradeLimitDataMessage msg = messages[i];
				msg.contents.clDataID = updateRequestID;
				// Only the first chunk carries the snapshot flag, so a receiver that clears on
				// snapshot, as consumeTradeLimitDataQueue does, clears once per batch.
				// numRemainingMessages counts down to 0 on the last chunk, which is what handle
				// waits for.
				msg.contents.isSnapshot = isSnapshot && i == 0;
				msg.contents.numRemainingMessages = messages.Count - i - 1;
				msg.contents.userHierarchy = new TradeHierarchy[0];
				msg.contents.marketRates = new MarketRate[0];
			}

			APIResult result = APIResult.OK;
			for (int i = 0; i < messages.Count; i++)
			{
				// Stops at the first failed send and returns that result; chunks already sent are
				// not recalled.
				result = send(messages[i]);
				if (result != APIResult.OK)
				{
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// These two overloads send a delta in replace mode.
		/// </summary>
		public APIResult setRisk(string clRequestID, params RiskLimit[] limits)
		{
			return this.setRisk(clRequestID, limits, null, false);
		}

		public APIResult setRisk(string clRequestID, params RiskUsage[] usages)
		{
			return this.setRisk(clRequestID, null, usages, false);
		}

		public APIResult setRisk(string clRequestID, bool doReplace, params RiskUsage[] usages)
		{
			return this.setRisk(clRequestID, null, usages, false, doReplace);
		}

		/// <summary>
		/// Gets the current RiskLimits maintained in this client.
		/// </summary>
		/// <returns> the current MFAdmin.RiskLimit[] state </returns>
		public RiskLimit[] getRiskLimits()
		{
			// Returns the live array. New data replaces it rather than modifying it, so a caller's
			// copy keeps its old contents.
			return this._riskLimits;
		}

		public RiskUsage[] getRiskUsage()
		{
			return this._riskUsages;
		}

		/// <summary>
		/// Sums usages across settlement dates into one position per group, feed and market.
		/// Example: bought 10/sold 4 and bought 2/sold 5 under the same key give bought 12 and sold
		/// 9.
		/// </summary>
		public RiskMarketPosition[] getRiskMarketPositions()
		{
			Dictionary<string, RiskMarketPosition> positions = new Dictionary<string, RiskMarketPosition>();
			foreach (RiskUsage t in this._riskUsages)
			{
				string key = t.group + "." + t.feedID + "." + t.marketID;
				if (!positions.ContainsKey(key))
				{
					RiskMarketPosition position = new RiskMarketPosition(t.group, t.marketID, MFDecimal.ZERO, MFUtil.now());
					position.feedID = t.feedID;
					position.settlDate = SETTL_DATE_SUM;
					position.pendingBoughtBase = MFDecimal.ZERO;
					position.pendingSoldBase = MFDecimal.ZERO;
					positions.Add(key, position);
				}

				RiskMarketPosition o = positions[key];
				o.boughtBase = MFDecimal.valueOf(o.boughtBase.toDouble() + t.boughtBase.toDouble());
				o.soldBase = MFDecimal.valueOf(o.soldBase.toDouble() + t.soldBase.toDouble());
				// Invalid pending amounts in a usage add nothing to the total.
				o.pendingBoughtBase = MFDecimal.valueOf(o.pendingBoughtBase.toDouble() + (MFDecimal.isValid(t.pendingBoughtBase) ? t.pendingBoughtBase.toDouble() : 0.0d));
				o.pendingSoldBase = MFDecimal.valueOf(o.pendingSoldBase.toDouble() + (MFDecimal.isValid(t.pendingSoldBase) ? t.pendingSoldBase.toDouble() : 0.0d));
			}

			RiskMarketPosition[] returnValue = new RiskMarketPosition[positions.Count];
			positions.Values.CopyTo(returnValue, 0);
			return returnValue;
		}

		public long getRiskTimestamp()
		{
			return this._riskTimestamp;
		}

		/// <summary>
		/// Returns the live dictionary, which is cleared and refilled in place on updates and on
		/// connect.
		/// </summary>
		public Dictionary<string, string[]> getUserGroupChains()
		{
			return _userGroupChains;
		}

		/// <summary>
		/// Each callback forwards to the handler set by run(MFAdminHandler).
		/// </summary>
		protected override void onStart()
		{
			handler.onStart(this);
		}

		protected override void onStop()
		{
			handler.onStop(this);
		}

		protected override void onDisconnect()
		{
			handler.onDisconnect(this);
		}

		protected override void onConnect()
		{
			handler.onConnect(this);
		}

		protected override void onHeartbeat(Heartbeat heartbeat)
		{
			handler.onHeartbeat(heartbeat, this);
		}

		protected override void onSubscriptionEvent(SubscriptionEvent subscriptionEvent)
		{
			handler.onSubscriptionEvent(subscriptionEvent, this);
		}

		protected override void onMarketData(MarketView marketData)
		{
			handler.onMarketData(marketData, this);
		}

		protected override void onEventReport(EventReport eventReport)
		{
			handler.onEventReport(eventReport, this);
		}

		protected override void onDateRollover(DateRollover dateRollover)
		{
			handler.onDateRollover(dateRollover, this);
		}

		protected override void onBatchComplete(int batchDefID)
		{
			handler.onBatchComplete(batchDefID, this);
		}

		protected override void onOrderReceived(OrderReceived orderReceived)
		{
			handler.onOrderReceived(orderReceived, this);
		}

		protected override void onOrderRejected(OrderRejected orderRejected)
		{
			handler.onOrderRejected(orderRejected, this);
		}

		protected override void onOrderSubmitted(OrderSubmitted orderSubmitted)
		{
			handler.onOrderSubmitted(orderSubmitted, this);
		}

		protected override void onOrderCanceled(OrderCanceled orderCanceled)
		{
			handler.onOrderCanceled(orderCanceled, this);
		}

		protected override void onOrderCancelRejected(OrderCancelRejected orderCancelRejected)
		{
			handler.onOrderCancelRejected(orderCancelRejected, this);
		}

		protected override void onTradeCapture(TradeCapture tradeCapture)
		{
			handler.onTradeCapture(tradeCapture, this);
		}

		protected override void onOrderDone(OrderDone orderDone)
		{
			handler.onOrderDone(orderDone, this);
		}

		protected override void onDropCopy(DropCopy dropCopy)
		{
			handler.onDropCopy(dropCopy, this);
		}

		protected override void onReplayDone(ReplayDone replayDone)
		{
			handler.onReplayDone(replayDone, this);
		}

		protected override void onLockResponse(LockResponse lockResponse)
		{
			handler.onLockResponse(lockResponse, this);
		}

		protected override void onRiskResponse(RiskResponse riskResponse)
		{
			// Strips the update-mode prefix added in setRisk so handlers see the id they passed
			// in.
			riskResponse.clRequestID = delUpdateType(riskResponse.clRequestID);
			handler.onRiskResponse(riskResponse, this);
		}
	}
}
