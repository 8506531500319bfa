/*
 * Declares the callbacks an MFAdmin client invokes on its handler, each passing that MFAdmin as
 * the last argument. The set mirrors the MiroRia handler's callbacks, with lock and risk responses
 * added.
 */
namespace com.norlelix.api {
    /** Callbacks of an MFAdmin client. */
    public interface MFAdminHandler : MFBaseHandler {
        void onStart(MFAdmin admin);
        void onStop(MFAdmin admin);
        void onDisconnect(MFAdmin admin);
        void onConnect(MFAdmin admin);
        void onHeartbeat(Heartbeat heartbeat, MFAdmin admin);
        void onSubscriptionEvent(SubscriptionEvent subscriptionEvent, MFAdmin admin);
        void onMarketData(MarketView marketData, MFAdmin admin);
        void onEventReport(EventReport eventReport, MFAdmin admin);
        void onDateRollover(DateRollover dateRollover, MFAdmin admin);
        /// <summary>
        /// Unlike the other event callbacks, a completed batch is reported by its integer
        /// definition id rather than by a message object.
        /// </summary>
        void onBatchComplete(int batchDefID, MFAdmin admin);
        void onOrderReceived(OrderReceived orderReceived, MFAdmin admin);
        void onOrderRejected(OrderRejected orderRejected, MFAdmin admin);
        void onOrderSubmitted(OrderSubmitted orderSubmitted, MFAdmin admin);
        void onOrderCanceled(OrderCanceled orderCanceled, MFAdmin admin);
        void onOrderCancelRejected(OrderCancelRejected orderCancelRejected, MFAdmin admin);
        void onTradeCapture(TradeCapture tradeCapture, MFAdmin admin);
        void onOrderDone(OrderDone orderDone, MFAdmin admin);
        void onDropCopy(DropCopy dropCopy, MFAdmin admin);
        void onReplayDone(ReplayDone replayDone, MFAdmin admin);
        /// <summary>
        /// Lock and risk responses appear only on this admin handler, not on MFHandler.
        /// </summary>
        void onLockResponse(LockResponse lockResponse, MFAdmin admin);
        void onRiskResponse(RiskResponse riskResponse, MFAdmin admin);
    }
}
