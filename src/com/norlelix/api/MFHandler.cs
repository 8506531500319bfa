/*
 * Declares the callbacks a MiroRia client invokes on its handler, each passing the client as the
 * last argument. Lifecycle events carry no message, while market data, session events and order
 * lifecycle reports each carry their message object.
 */
namespace com.norlelix.api {
    /** Callbacks of a MiroRia trading client. */
    public interface MFHandler : MFBaseHandler {
        /// <summary>
        /// The start, stop, disconnect and connect callbacks take only the client.
        /// </summary>
        void onStart(MiroRia client);
        void onStop(MiroRia client);
        void onDisconnect(MiroRia client);
        void onConnect(MiroRia client);
        void onHeartbeat(Heartbeat heartbeat, MiroRia client);
        void onSubscriptionEvent(SubscriptionEvent subscriptionEvent, MiroRia client);
        void onMarketData(MarketView marketData, MiroRia client);
        void onEventReport(EventReport eventReport, MiroRia client);
        void onDateRollover(DateRollover dateRollover, MiroRia client);
        /// <summary>
        /// Reports a finished batch by its integer definition id, not by a message object.
        /// </summary>
        void onBatchComplete(int batchDefID, MiroRia client);
        void onOrderReceived(OrderReceived orderReceived, MiroRia client);
        void onOrderRejected(OrderRejected orderRejected, MiroRia client);
        void onOrderSubmitted(OrderSubmitted orderSubmitted, MiroRia client);
        void onOrderCanceled(OrderCanceled orderCanceled, MiroRia client);
        void onOrderCancelRejected(OrderCancelRejected orderCancelRejected, MiroRia client);
        void onTradeCapture(TradeCapture tradeCapture, MiroRia client);
        void onOrderDone(OrderDone orderDone, MiroRia client);
        void onDropCopy(DropCopy dropCopy, MiroRia client);
        void onReplayDone(ReplayDone replayDone, MiroRia client);
    }
}
