/*
 * Adapts client callbacks to an admin-level handler. Each MFHandler callback ignores the MiroRia
 * client it receives and passes the same event to the wrapped MFAdminHandler along with the
 * MFAdmin given at construction. Only the risk response is altered on the way.
 */
namespace com.norlelix.api
{
    class AdminClientHandler : MFHandler
    {
        /// <summary>
        /// Receives every forwarded event. It is set only by the constructor and is never
        /// null-checked, so a null handler throws a NullReferenceException at the first callback.
        /// </summary>
        private  MFAdminHandler _handler = null;
        /// <summary>
        /// Passed to the handler on every callback in place of the client, so the handler sees this
        /// admin object rather than the MiroRia that raised the event.
        /// </summary>
        private MFAdmin         _admin = null;

        public AdminClientHandler( MFAdminHandler handler, MFAdmin admin )
        {
            _handler = handler;
            _admin = admin;
        }

        /// <summary>
        /// The callbacks below share one pattern: the client parameter is unused, and the event, if
        /// any, is forwarded as the same object.
        /// </summary>
        public void onStart(MiroRia client)
        { _handler.onStart(_admin); }

        public void onStop(MiroRia client)
        { _handler.onStop(_admin); }

        public void onDisconnect(MiroRia client)
        { _handler.onDisconnect(_admin); }

        public void onConnect(MiroRia client)
        { _handler.onConnect(_admin); }

        public void onHeartbeat(Heartbeat heartbeat, MiroRia client)
        { _handler.onHeartbeat(heartbeat, _admin); }

        public void onSubscriptionEvent(SubscriptionEvent subscriptionEvent, MiroRia client)
        { _handler.onSubscriptionEvent(subscriptionEvent, _admin); }

        public void onMarketData(MarketView marketData, MiroRia client)
        { _handler.onMarketData(marketData, _admin); }

        public void onEventReport(EventReport eventReport, MiroRia client)
        { _handler.onEventReport(eventReport, _admin); }

        public void onDateRollover(DateRollover dateRollover, MiroRia client)
        { _handler.onDateRollover(dateRollover, _admin); }

        public void onBatchComplete(int batchDefID, MiroRia client)
        { _handler.onBatchComplete(batchDefID, _admin); }

        public void onOrderReceived(OrderReceived orderReceived, MiroRia client)
        { _handler.onOrderReceived(orderReceived, _admin); }

        public void onOrderRejected(OrderRejected orderRejected, MiroRia client)
        { _handler.onOrderRejected(orderRejected, _admin); }

        public void onOrderSubmitted(OrderSubmitted orderSubmitted, MiroRia client)
        { _handler.onOrderSubmitted(orderSubmitted, _admin); }

        public void onOrderCanceled(OrderCanceled orderCanceled, MiroRia client)
        { _handler.onOrderCanceled(orderCanceled, _admin); }

        public void onOrderCancelRejected(OrderCancelRejected orderCancelRejected, MiroRia client)
        { _handler.onOrderCancelRejected(orderCancelRejected, _admin); }

        public void onTradeCapture(TradeCapture tradeCapture, MiroRia client)
        { _handler.onTradeCapture(tradeCapture, _admin); }

        public void onOrderDone(OrderDone orderDone, MiroRia client)
        { _handler.onOrderDone(orderDone, _admin); }

        public void onDropCopy(DropCopy dropCopy, MiroRia client)
        { _handler.onDropCopy(dropCopy, _admin); }

        public void onReplayDone(ReplayDone replayDone, MiroRia client)
        { _handler.onReplayDone(replayDone, _admin); }

        public void onLockResponse(LockResponse lockResponse, MiroRia client)
        { _handler.onLockResponse(lockResponse, _admin); }

        public void onRiskResponse(RiskResponse riskResponse, MiroRia client)
        {
            // The id is overwritten on the response object itself before the handler runs. The
            // handler, and anything else holding this object, then sees only the value returned by
            // delUpdateType.
            riskResponse.clRequestID = MFAdmin.delUpdateType(riskResponse.clRequestID);
            _handler.onRiskResponse(riskResponse, _admin);
        }
    }
}
