using System.Collections.Generic;

namespace com.norlelix.api
{
    /// <summary>
    /// An Object that can subscribe to MarketView broadcasts, request MarketView
    /// snapshots, submit orders, and cancel orders.
    /// </summary>
    public class MiroRia : MFBaseClient
    {

        #region Fields

        /// <summary>
        /// Set only for the duration of run or processEvents and cleared afterwards. The callback
        /// overrides below dereference it without a check, so they must only fire from within those
        /// calls.
        /// </summary>
        private MFHandler handler;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Construct an api client with a single connection
        /// candidate.
        ///
        /// The clients protocol id is 0.0 until it establishes a connection.
        /// </summary>
        public MiroRia(string _username, string _password, string _hostname1, int _port1) : base(_username, _password, _hostname1, _port1)
        {
        }

        /// <summary>
        /// Construct an api client with two ordered candidate
        /// connections.  Primary is attempted first followed by backup.
        ///
        /// The clients protocol id is 0.0 until it establishes a connection.
        /// </summary>
        public MiroRia(string _username, string _password, string _hostname1, int _port1, string _hostname2, int _port2) : base(_username, _password, _hostname1, _port1, _hostname2, _port2)
        {
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Main Client loop. Connecting using either information, establishes
        /// we can logon and subscribe to the API.
        ///
        /// On its own thread during this loop, dispatches all messages received
        /// to the defined handler.
        /// </summary>
        /// <param name="handler"> implementation of MFHandler </param>
        /// <returns> error if run fails </returns>
        public APIResult run(MFHandler handler)
        {
            // A null handler is rejected before it is stored, because every callback would
            // otherwise throw.
            if (handler == null)
            {
                return APIResult.INVALID_PARAMETER;
            }

            // The finally clears the handler even when run throws, so no handler is kept between
            // calls.
            try
            {
                this.handler = handler;
                // true selects the looping mode described above. processEvents passes false for a
                // single pass over the available data.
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
        public APIResult processEvents(MFHandler handler)
        {
            if (handler == null)
            {
                return APIResult.INVALID_PARAMETER;
            }

            // Only one of run and processEvents should be active at a time. They share the handler
            // field, and whichever finishes first clears it for the other.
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
        /// Subscribe to market view data.  Only one subscription per market is
        /// required across all users.
        /// </summary>
        /// <param name="feedID"> platform defined id, or v1 venueId </param>
        /// <param name="marketID"> platform defined id, or v1 market instrumentId
        /// </param>
        /// <returns> error if the given market is invalid </returns>
        public APIResult subscribeMD(int feedID, int marketID, string clSubID)
        {
            // The public methods in this region forward unchanged to MFBaseClient, and their
            // result codes come from there.
            return base.subscribeMD(feedID, marketID, clSubID);
        }

        public APIResult subscribeMD(int feedID, int marketID)
        {
            return base.subscribeMD(feedID, marketID);
        }

        /// <summary>
        /// Subscribe to all open orders. Only one subscription is needed across
        /// all users.
        /// </summary>
        /// <param name="feedID"> platform defined id, or v1 venueId </param>
        /// <returns> error if the id is invalid </returns>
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

        /// <summary>
        /// Unsubscribe to market view data.
        /// </summary>
        /// <param name="feedID"> platform defined id, or v1 venueId </param>
        /// <param name="marketID"> platform defined id, or v1 market instrumentId
        /// </param>
        /// <returns> error if the id is invalid </returns>
        public APIResult unsubscribeMD(int feedID, int marketID, string clSubID)
        {
            return base.unsubscribeMD(feedID, marketID, clSubID);
        }

        public APIResult unsubscribeMD(int feedID, int marketID)
        {
            return base.unsubscribeMD(feedID, marketID);
        }

        /// <summary>
        /// Unsubscribe from all open orders.
        /// </summary>
        /// <param name="feedID"> platform defined id, or v1 venueId </param>
        /// <returns> error if the id is invalid </returns>
        public APIResult unsubscribeOF(int feedID, string clSubID)
        {
            return base.unsubscribeOF(feedID, clSubID);
        }

        public APIResult unsubscribeOF(int feedID)
        {
            return base.unsubscribeOF(feedID);
        }

        /// <summary>
        /// Register
        /// </summary>
        /// <returns> KeyValuePair of the result and an MC batch id </returns>
        public KeyValuePair<APIResult, int> registerMarketComb(int feedID, int[] marketIds)
        {
            // The pair's value is the batch id, so check the key for success before using it.
            return base.registerMarketComb(feedID, marketIds);
        }

        /// <summary>
        /// Unregister
        /// </summary>
        /// <returns> APIResult of the unregister call </returns>
        public APIResult unregisterMarketComb(int batchDefID)
        {
            return base.unregisterMarketComb(batchDefID);
        }

        /// <summary>
        /// Make a request to receive a snapshot of the current marketView.  A call
        /// that fails will return APIResult.SUCCESS, but the message will not be
        /// received and the request will not be honored.  Callers can use this for
        /// less intensive thread checking for example.
        ///
        /// </summary>
        /// <param name="feedID"> platform defined id, or v1 venueId </param>
        /// <param name="marketID"> platform defined id, or v1 market instrumentId
        /// </param>
        /// <returns> if the connection is currently valid can serialize message and hand
        ///         off to transport for broadcast </returns>
        public APIResult requestSnapshot(int feedID, int marketID)
        {
            return base.requestSnapshot(feedID, marketID);
        }

        /// <summary>
        /// Submit a new order a given market.
        /// </summary>
        /// <param name="clOrdID"> platform defined id, or v1 client reference </param>
        /// <param name="feedID"> platform defined id, or v1 venueId </param>
        /// <param name="marketID"> platform defined id, or v1 market instrumentId
        /// </param>
        /// <param name="side"> side Defines either buyer or seller </param>
        /// <param name="amount"> The amount is always in base terms, meaning if
        ///            you implement a market bitcoin/US, you BUY/SELL bitcoins
        ///            against some USD.
        ///
        /// </param>
        /// <param name="price"> The price is always received as a USD price of the
        ///              instrument. A price of 250.32 means you need to convert
        ///              your order received from USD to bitcoin.
        ///
        /// </param>
        /// <param name="ordType"> type of the order </param>
        /// <param name="tif"> ioc or fak </param>
        public KeyValuePair<APIResult, long> submitOrder(string clOrdID, int feedID, int marketID, Side side, MFFloat amount, MFFloat price, OrderType ordType, TimeInForce tif)
        {
            return base.submitOrder(clOrdID, feedID, marketID, side, amount, price, ordType, tif);
        }

        public KeyValuePair<APIResult, long> submitOrder(string clOrdID, int feedID, int marketID, Side side, MFFloat amount, MFFloat price, MFFloat stopPrice, MFFloat maxShowAmt, OrderType ordType, TimeInForce tif)
        {
            return base.submitOrder(clOrdID, feedID, marketID, side, amount, price, stopPrice, maxShowAmt, ordType, tif);
        }

        /// <summary>
        /// This overload and the next differ only in the type of the last argument. An 11-argument
        /// call binds to the next one through its default. A literal null as the twelfth argument
        /// is ambiguous and needs a cast to List&lt;KeyValuePair&lt;string, string&gt;&gt; or
        /// OrderParameters.
        /// </summary>
        public KeyValuePair<APIResult, long> submitOrder(string clOrdID, int feedID, int marketID, Side side, MFFloat amount, MFFloat price, MFFloat stopPrice, MFFloat maxShowAmt, MFFloat minFillAmt, OrderType ordType, TimeInForce tif, List<KeyValuePair<string, string>> parameters)
        {
            return base.submitOrder(clOrdID, feedID, marketID, side, amount, price, stopPrice, maxShowAmt, minFillAmt, ordType, tif, parameters);
        }
         
        /// <summary>
        /// Submit a new order a given market with OrderParameters.
        /// </summary>
        public KeyValuePair<APIResult, long> submitOrder(string clOrdID, int feedID, int marketID, Side side, MFFloat amount, MFFloat price, MFFloat stopPrice, MFFloat maxShowAmt, MFFloat minFillAmt, OrderType ordType, TimeInForce tif, OrderParameters parameters = null)
        {
            return base.submitOrder(clOrdID, feedID, marketID, side, amount, price, stopPrice, maxShowAmt, minFillAmt, ordType, tif, parameters);
        }

        /// <summary>
        /// Modify an arbitrary quote.
        /// </summary>
        /// <param name="clOrdID"> identifies the order to modify </param>
        /// <param name="clNewID">  identifies the new order </param>
        /// <param name="amount"> new volume </param>
        /// <param name="price"> new price </param>
        public KeyValuePair<APIResult, long> modifyOrder(string clOrdID, string clNewID, MFFloat amount, MFFloat price, OrderParameters parameters = null)
        {
            return base.modifyOrder(clOrdID, clNewID, amount, price, parameters);
        }

        /// <summary>
        /// Request a cancel of an order.
        /// </summary>
        /// <param name="cxlID"> platform defined id, or v1 clientReference </param>
        /// <param name="clOrdID"> platform defined id, or v1 clientOrderId
        /// </param>
        /// <returns> if the connection is currently valid can serialize message and hand
        ///         off to transport for broadcast  </returns>
        public APIResult cancelOrder(string cxlID, string clOrdID)
        {
            return base.cancelOrder(cxlID, clOrdID);
        }

        /// <summary>
        /// The cancelOrder overloads pick the order by client id, by platform order id, or by both.
        /// </summary>
        public APIResult cancelOrder(string cxlID, long orderID)
        {
            return base.cancelOrder(cxlID, orderID);
        }

        public APIResult cancelOrder(string cxlID, long orderID, string clOrdID)
        {
            return base.cancelOrder(cxlID, orderID, clOrdID);
        }

        /// <summary>
        /// Cancel all orders for a given venue.
        /// </summary>
        /// <param name="feedID"> platform defined id, or v1 venueId </param>
        /// <param name="cxlID"> platform defined id, or v1 client reference used
        ///              for cancellation </param>
        /// <returns> APIResult of the cancel all call </returns>
        public APIResult cancelAll(int feedID, string cxlID)
        {
            return base.cancelAll(feedID, cxlID);
        }

        /// <summary>
        /// CancelAll orders for entire session for all venue supplied during login.
        /// </summary>
        /// <param name="cxlID"> platform defined id, or v1 client reference used
        ///              for cancellation </param>
        public APIResult cancelAll(string cxlID)
        {
            return base.cancelAll(cxlID);
        }

        /// <summary>
        /// Called by framework just prior to listening for incoming responses.
        /// </summary>
        protected override void onStart()
        {
            // Throws NullReferenceException if fired outside run or processEvents, because handler
            // is null then. The same holds for every callback below.
            handler.onStart(this);
        }

        /// <summary>
        /// Called when the connection has become stopped. Can be voluntary or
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
        protected override void onHeartbeat(Heartbeat msg)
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
        /// Market View Data Message.
        /// </summary>
        protected override void onMarketData(MarketView msg)
        {
            handler.onMarketData(msg, this);
        }

        /// <summary>
        /// Event Report Message.  Reports a market event
        /// </summary>
        protected override void onEventReport(EventReport msg)
        {
            handler.onEventReport(msg, this);
        }

        /// <summary>
        /// Alert of a Date Rollover.
        /// </summary>
        protected override void onDateRollover(DateRollover msg)
        {
            handler.onDateRollover(msg, this);
        }

        /// <summary>
        /// Alert of a Batch Complete.
        /// </summary>
        protected override void onBatchComplete(int batchDefID)
        {
            handler.onBatchComplete(batchDefID, this);
        }

        protected override void onOrderReceived(OrderReceived msg)
        {
            handler.onOrderReceived(msg, this);
        }

        /// <summary>
        /// Message indicating an order has been rejected due to risk logic failure.
        /// </summary>
        protected override void onOrderRejected(OrderRejected msg)
        {
            handler.onOrderRejected(msg, this);
        }

        /// <summary>
        /// Message indicating an order has been submitted to a liquidity center.
        /// </summary>
        protected override void onOrderSubmitted(OrderSubmitted msg)
        {
            handler.onOrderSubmitted(msg, this);
        }

        /// <summary>
        /// Message indicating an order has been canceled.
        /// </summary>
        protected override void onOrderCanceled(OrderCanceled msg)
        {
            handler.onOrderCanceled(msg, this);
        }

        /// <summary>
        /// Message indicating an order cancel request has failed.
        /// </summary>
        protected override void onOrderCancelRejected(OrderCancelRejected msg)
        {
            handler.onOrderCancelRejected(msg, this);
        }

        /// <summary>
        /// Message indicating trade capture has been established.
        /// </summary>
        protected override void onTradeCapture(TradeCapture msg)
        {
            handler.onTradeCapture(msg, this);
        }

        /// <summary>
        /// Message indicating an order has been completed from the perspective of
        /// the liquidity center.
        /// </summary>
        protected override void onOrderDone(OrderDone msg)
        {
            handler.onOrderDone(msg, this);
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

        #endregion Methods

        public static MiroRia open(string user, string pass, string host, int port)
        {
            // Single-host form. It passes a null backup host and port 0 to the two-host
            // constructor.
            return open(user, pass, host, port, null, 0);
        }

        public static MiroRia open(string user, string pass, string _hostname1, int _port1, string _hostname2, int _port2)
        {
            MiroRia c = new MiroRia(user, pass, _hostname1, _port1, _hostname2, _port2);
            // A failed connect surfaces as an exception whose text carries the APIResult, not as a
            // returned code like elsewhere in this class. The client object is not returned in
            // that case.
            APIResult result = c.connect();
            if (result != APIResult.SUCCESS)
            {
                throw new System.Exception("Could not connect: '" + result + "'");
            }
            return c;
        }
    }
}
