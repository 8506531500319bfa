namespace com.norlelix.api
{
	/// <summary>
	/// An Object that can subscribe to MarketMaker events, respond to requests for
	/// quotes, and issue quotes and new orders.
	/// </summary>
	public class MFMarketMaker : MFBaseClient
	{
		
		/// <summary>
		/// Set only while run or processEvents is executing, and cleared in their finally blocks.
		/// The callback overrides dereference it without a null check, so they depend on being
		/// invoked from within those calls.
		/// </summary>
		private MFMarketMakerHandler handler;
		
		public MFMarketMaker(string _username, string _password, string _hostname1, int _port1):base(_username, _password, _hostname1, _port1)
		{
		}
		
		public MFMarketMaker(string _username, string _password, string _hostname1, int _port1, string _hostname2, int _port2):base(_username, _password, _hostname1, _port1, _hostname2, _port2)
		{
		}
		
		/// <summary>
		/// Main Client loop. Connecting using either information, establishes
		/// we can logon and subscribe to the API.
		///
		/// On its own thread during this loop, dispatches all messages recevied
		/// to the defined handler.
		/// </summary>
		/// <param name="handler"> implementation of MFHandler </param>
		/// <returns> error if run fails </returns>
		public APIResult run(MFMarketMakerHandler handler)
		{
			// A null handler is rejected before the field is touched.
			if (handler == null)
			{
				return APIResult.INVALID_PARAMETER;
			}
			// The finally clears the handler even if the base run throws, so no handler outlives
			// the call.
			try
			{
				this.handler = handler;
				// This flag is the only difference from processEvents, which passes false.
				return this.run(handler, true);
			}
			finally
			{
				this.handler = null;
			}
		}
		
		/// <summary>
		/// Integrators main message processing loop.  Must call when underlying
		/// connection has data available to read.  When data is available the
		/// resulting messages are passed on to the provided handler.
		/// </summary>
		/// <param name="handler"> implementation of MFHandler </param>
		/// <returns> error if processing fails </returns>
		public APIResult processEvents(MFMarketMakerHandler handler)
		{
			if (handler == null)
			{
				return APIResult.INVALID_PARAMETER;
			}
			try
			{
				this.handler = handler;
				return this.run(handler, false);
			}
			finally
			{
				this.handler = null;
			}
		}
		
		/// <summary>
		/// Subscribe to quote requests.
		/// </summary>
		/// <param name="feedID"> venue id </param>
		/// <param name="clSubID"> subscription response territory </param>
		/// <returns> APIResult of the subscribe call </returns>
		public APIResult subscribePricing(int feedID, string clSubID)
		{
			// Pricing and trading subscriptions differ only in APIType. The third argument is
			// always 0 in this class.
			return subscribe(APIType.MARKET_MAKER_PRICING, feedID, 0, clSubID);
		}
		
		/// <summary>
		/// Subscribe to market maker events.
		/// </summary>
		/// <param name="feedID"> venue id </param>
		/// <param name="clSubID"> subscription response territory </param>
		/// <returns> APIResult of the subscribe call </returns>
		public APIResult subscribeTrading(int feedID, string clSubID)
		{
			return subscribe(APIType.MARKET_MAKER_TRADING, feedID, 0, clSubID);
		}
		
		/// <summary>
		/// Unsubscribe from quote requests.
		/// </summary>
		/// <param name="feedID"> venue id </param>
		/// <param name="clSubID"> subscription response territory </param>
		/// <returns> APIResult of the subscribe call </returns>
		public APIResult unsubscribePricing(int feedID, string clSubID)
		{
			return unsubscribe(APIType.MARKET_MAKER_PRICING, feedID, 0, clSubID);
		}
		
		/// <summary>
		/// Unsubscribs from market maker events.
		/// </summary>
		/// <param name="feedID"> venue id </param>
		/// <param name="clSubID"> subscription response territory </param>
		/// <returns> APIResult of the unsubscribe call </returns>
		public APIResult unsubscribeTrading(int feedID, string clSubID)
		{
			return unsubscribe(APIType.MARKET_MAKER_TRADING, feedID, 0, clSubID);
		}
		
		/// <summary>
		/// Issue a reject quote request.
		/// </summary>
		/// <param name="request"> QuoteRequest to reject </param>
		/// <param name="reason"> Reject reason </param>
		/// <param name="text"> Additional information </param>
		/// <returns> Result of the reject request </returns>
		public APIResult rejectQuoteRequest(QuoteRequest request, QuoteRequestRejectReason reason, string text)
		{
			// Feed, market and quote request IDs are copied from the request so that the reply
			// refers to it. timeApiClient is stamped when the message is built.
			RejectQuoteRequestMessage msg = new RejectQuoteRequestMessage();
			msg.contents = new RejectQuoteRequest();
			msg.contents.feedID = request.feedID;
			msg.contents.marketID = request.marketID;
			msg.contents.quoteReqID = request.quoteReqID;
			msg.contents.reason = reason;
			msg.contents.text = text;
			msg.contents.timeApiClient = MFUtil.now();
			return send(msg);
		}
		
		/// <summary>
		/// Cancels all quotes on a market.
		/// </summary>
		/// <param name="request"> Quote request to apply this cancel to. </param>
		/// <returns> Result of the cancel call. </returns>
		public APIResult cancelQuotes(QuoteRequest request)
		{
			CancelQuoteMessage msg = new CancelQuoteMessage();
			msg.contents = new CancelQuote();
			msg.contents.feedID = request.feedID;
			msg.contents.marketID = request.marketID;
			msg.contents.quoteReqID = request.quoteReqID;
			msg.contents.quoteID = "";
			// The three cancel methods differ in type. Only cancelQuote passes a caller's quoteID,
			// and only cancelQuoteForSymbol sets detail, which carries the symbol.
			msg.contents.type = QuoteCancelType.CANCEL_ALL_QUOTES;
			msg.contents.timeApiClient = MFUtil.now();
			return send(msg);
		}
		
		/// <summary>
		/// Cancels a specific quote on a market.
		/// </summary>
		/// <param name="request"> Quote request to apply this cancel to. </param>
		/// <param name="quoteID"> Quote ID to cancel. </param>
		/// <returns> Result of the cancel call. </returns>
		public APIResult cancelQuote(QuoteRequest request, string quoteID)
		{
			CancelQuoteMessage msg = new CancelQuoteMessage();
			msg.contents = new CancelQuote();
			msg.contents.feedID = request.feedID;
			msg.contents.marketID = request.marketID;
			msg.contents.quoteReqID = request.quoteReqID;
			msg.contents.quoteID = quoteID;
			msg.contents.type = QuoteCancelType.CANCEL_QUOTE_SPECIFIED_IN_QUOTE_ID;
			msg.contents.timeApiClient = MFUtil.now();
			return send(msg);
		}
		
		/// <summary>
		/// Cancels all quotes on a market for a symbol.
		/// </summary>
		/// <param name="request"> Quote request to apply this cancel to </param>
		/// <param name="symbol"> symbol name </param>
		/// <returns> Result of the cancel call </returns>
		public APIResult cancelQuoteForSymbol(QuoteRequest request, string symbol)
		{
			CancelQuoteMessage msg = new CancelQuoteMessage();
			msg.contents = new CancelQuote();
			msg.contents.feedID = request.feedID;
			msg.contents.marketID = request.marketID;
			msg.contents.quoteReqID = request.quoteReqID;
			msg.contents.quoteID = "";
			msg.contents.type = QuoteCancelType.CANCEL_FOR_SYMBOL;
			msg.contents.detail = symbol;
			msg.contents.timeApiClient = MFUtil.now();
			return send(msg);
		}

        /// <summary>
		/// Issue a mass quote on a specific market.
		/// </summary>
		/// <param name="request"> Quote request to apply this quote to </param>
		/// <param name="quotes"> array of quotes to mass quote </param>
		/// <returns> Result of the quote call. </returns>
		public APIResult submitQuotes(QuoteRequest request, MFQuote[] quotes)
		{
			MassQuoteMessage msg = new MassQuoteMessage();
			msg.contents = new MFMassQuote();
			msg.contents.feedID = request.feedID;
			msg.contents.marketID = request.marketID;
			msg.contents.quoteReqID = request.quoteReqID;
			// Stream ID and settlement date are echoed from the request along with its IDs. The
			// quotes are passed on without any check here.
			msg.contents.mdStreamID = request.mdStreamID;
			msg.contents.settlDate = request.settlDate;
			msg.contents.quotes = quotes;
			msg.contents.timeApiClient = MFUtil.now();
			return send(msg);
		}
		
		/// <summary>
		/// Client answer to an order, reject.
		/// </summary>
		/// <param name="order"> Order answered </param>
		/// <param name="text"> Free text of the reject </param>
		/// <returns> APIResult of the request </returns>
		public APIResult rejectOrder(NewOrder order, string text)
		{
			// Every order field is echoed back so the reply matches the order. Only text and
			// timeApiClient are new.
			RejectOrderMessage msg = new RejectOrderMessage();
			msg.contents = new RejectOrder();
			msg.contents.feedID = order.feedID;
			msg.contents.marketID = order.marketID;
			msg.contents.isBaseSpecified = order.isBaseSpecified;
			msg.contents.side = order.side;
			msg.contents.price = order.price;
			msg.contents.amount = order.amount;
			msg.contents.partyID = order.partyID;
			msg.contents.orderID = order.orderID;
			msg.contents.clOrdID = order.clOrdID;
			msg.contents.execID = order.execID;
			msg.contents.quoteReqID = order.quoteReqID;
			msg.contents.tradeDate = order.tradeDate;
			msg.contents.settlDate = order.settlDate;
			msg.contents.detail = order.detail;
			msg.contents.text = text;
			msg.contents.timeApiClient = MFUtil.now();
			return send(msg);
		}
		
		/// <summary>
		/// Client answer to an order, accept.
		/// </summary>
		/// <param name="order"> Order answered </param>
		/// <returns> APIResult of the request </returns>
		public APIResult acceptOrder(NewOrder order)
		{
			// Same echo as rejectOrder without text, so it accepts the order's full amount.
			AcceptOrderMessage msg = new AcceptOrderMessage();
			msg.contents = new AcceptOrder();
			msg.contents.feedID = order.feedID;
			msg.contents.marketID = order.marketID;
			msg.contents.isBaseSpecified = order.isBaseSpecified;
			msg.contents.side = order.side;
			msg.contents.price = order.price;
			msg.contents.amount = order.amount;
			msg.contents.partyID = order.partyID;
			msg.contents.orderID = order.orderID;
			msg.contents.clOrdID = order.clOrdID;
			msg.contents.execID = order.execID;
			msg.contents.quoteReqID = order.quoteReqID;
			msg.contents.tradeDate = order.tradeDate;
			msg.contents.settlDate = order.settlDate;
			msg.contents.detail = order.detail;
			msg.contents.timeApiClient = MFUtil.now();
			return send(msg);
		}
		
		/// <summary>
		/// Client answer to an order, accept part of amount.
		/// </summary>
		/// <param name="order"> Order answered </param>
		/// <param name="amount"> Amount partially filled. </param>
		/// <returns> APIResult of the request </returns>
		public APIResult acceptOrder(NewOrder order, MFFloat amount)
		{
			AcceptOrderMessage msg = new AcceptOrderMessage();
			msg.contents = new AcceptOrder();
			msg.contents.feedID = order.feedID;
			msg.contents.marketID = order.marketID;
			msg.contents.isBaseSpecified = order.isBaseSpecified;
			msg.contents.side = order.side;
			msg.contents.price = order.price;
			// The only field not copied from the order. The caller's amount is not checked against
			// order.amount here.
			msg.contents.amount = amount;
			msg.contents.partyID = order.partyID;
			msg.contents.orderID = order.orderID;
			msg.contents.clOrdID = order.clOrdID;
			msg.contents.execID = order.execID;
			msg.contents.quoteReqID = order.quoteReqID;
			msg.contents.tradeDate = order.tradeDate;
			msg.contents.settlDate = order.settlDate;
			msg.contents.detail = order.detail;
			msg.contents.timeApiClient = MFUtil.now();
			return send(msg);
		}
		
		/// <summary>
		/// Called by framework just prior to listening for incoming responses.
		/// </summary>
		protected override void onStart()
		{
			// Each callback passes this along so the handler can reply on the same client.
			handler.onStart(this);
		}
		
		/// <summary>
		/// Called when the connection has become stopped.  Can be voluntary or
		/// otherwise
		/// </summary>
		protected override void onStop()
		{
			handler.onStop(this);
		}
		
		/// <summary>
		/// Disconnect Callback.  Invoked when the connection has been lost due to
		/// some means
		/// </summary>
		protected override void onDisconnect()
		{
			handler.onDisconnect(this);
		}
		
		/// <summary>
		/// Called when the connection and session logon transaction succeeds.
		/// </summary>
		protected override void onConnect()
		{
			handler.onConnect(this);
		}
		
		/// <summary>
		/// Heartbeat Message.
		/// </summary>
		protected override void  onHeartbeat(Heartbeat msg)
		{
			handler.onHeartbeat(msg, this);
		}
		
		/// <summary>
		/// Subscription Event Message.
		/// </summary>
		protected override void onSubscriptionEvent(SubscriptionEvent msg)
		{
			handler.onSubscriptionEvent(msg, this);
		}

		/// <summary>
		/// Event Report Message.  Reports a market event
		/// </summary>
		protected override void onEventReport(EventReport msg)
		{
			handler.onEventReport(msg, this);
		}
		
		/// <summary>
		/// Quote Request Message. Informs the liquidity
		/// center that someone is requesting a quote for a given market. MM
		/// applications should respond with a new quote fulfilling this request.
		/// </summary>
		protected override void onQuoteRequest(QuoteRequest msg)
		{
			handler.onQuoteRequest(msg, this);
		}
		
		/// <summary>
		/// Mass quote acknowledgement message.
		/// </summary>
		protected override void onMassQuoteAck(MassQuoteAck msg)
		{
			handler.onMassQuoteAck(msg, this);
		}
		
		/// <summary>
		/// New Order Message. Informs the liquidity center
		/// that someone is sending an order against a MM's quote.
		/// </summary>
		protected override void  onNewOrder(NewOrder msg)
		{
			handler.onNewOrder(msg, this);
		}
		
		/// <summary>
		/// New Order Timed out. Informs the liquidity center
		/// that someone sent a request for a quote that wasn't filled withing the
		/// allowed time
		/// </summary>
		protected override void onOrderTimeout(OrderTimeout msg)
		{
			handler.onOrderTimeout(msg, this);
		}
		
		/// <summary>
		/// Trade capture acknowledgement message.
		/// </summary>
		protected override void onTradeCaptureAck(TradeCaptureAck msg)
		{
			handler.onTradeCaptureAck(msg, this);
		}
		
		/// <summary>
		/// Message containing dropcopy information.
		/// </summary>
		protected override void onDropCopy(DropCopy msg)
		{
			handler.onDropCopy(msg, this);
		}
		
		/// <summary>
		/// Message indicating the end of the current replay.
		/// </summary>
		protected override void onReplayDone(ReplayDone msg)
		{
			handler.onReplayDone(msg, this);
		}

		
		public static MFMarketMaker open(string user, string pass, string host, int port)
		{
			// Passes null and 0 as the second endpoint.
			return open(user, pass, host, port, null, 0);
		}
		
		public static MFMarketMaker open(string user, string pass, string _hostname1, int _port1, string _hostname2, int _port2)
		{
			MFMarketMaker c = new MFMarketMaker(user, pass, _hostname1, _port1, _hostname2, _port2);
			// Connects immediately. Any result other than SUCCESS throws System.Exception naming
			// the result, and the client is not returned.
			APIResult result = c.connect();
			if (result != APIResult.SUCCESS)
			{
			    throw new System.Exception("Could not connect: '" + result + "'");
			}
			return c;
		}
	}
}
