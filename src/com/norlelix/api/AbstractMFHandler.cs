/*
 * Gives each handler callback an empty virtual body, so a subclass overrides only the events it
 * needs and every other event is ignored without error. Each callback receives the event object
 * and the MiroRia client it arrived on. It works as a base for either interface, MFHandler or
 * MFBaseHandler.
 */
namespace com.norlelix.api
{
    /// <summary>
    /// Being abstract, it cannot be created directly and must be subclassed, even though no member
    /// is abstract.
    /// </summary>
    public abstract class AbstractMFHandler : MFHandler, MFBaseHandler
    {
        //
        //Methods
        //

        public virtual void onStart(MiroRia client) { }
        public virtual void onStop(MiroRia client) { }
        public virtual void onDisconnect(MiroRia client) { }
        public virtual void onConnect(MiroRia client) { }
        public virtual void onHeartbeat(Heartbeat heartbeat, MiroRia client) { }
        public virtual void onSubscriptionEvent(SubscriptionEvent subscriptionEvent, MiroRia client) { }
        public virtual void onMarketData(MarketView marketData, MiroRia client) { }
        public virtual void onEventReport(EventReport eventReport, MiroRia client) { }
        public virtual void onDateRollover(DateRollover dateRollover, MiroRia client) { }
        /// <summary>
        /// Unlike the other callbacks, this one receives only the numeric batch definition id and
        /// no event object.
        /// </summary>
        public virtual void onBatchComplete(int batchDefID, MiroRia client) { }
        public virtual void onOrderReceived(OrderReceived orderReceived, MiroRia client) { }
        public virtual void onOrderRejected(OrderRejected orderRejected, MiroRia client) { }
        public virtual void onOrderSubmitted(OrderSubmitted orderSubmitted, MiroRia client) { }
        public virtual void onOrderCanceled(OrderCanceled orderCanceled, MiroRia client) { }
        public virtual void onOrderCancelRejected(OrderCancelRejected orderCancelRejected, MiroRia client) { }
        public virtual void onTradeCapture(TradeCapture tradeCapture, MiroRia client) { }
        public virtual void onOrderDone(OrderDone orderDone, MiroRia client) { }
        public virtual void onDropCopy(DropCopy dropCopy, MiroRia client) { }
        public virtual void onReplayDone(ReplayDone replayDone, MiroRia client) { }
    }
}
