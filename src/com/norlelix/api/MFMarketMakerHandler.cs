/*
 * Declares the callbacks a market-maker client implements: lifecycle notices for start, stop,
 * connect and disconnect, and one method per incoming message, such as quote requests, mass quote
 * acks, new orders, timeouts, trade capture acks, drop copies and replay completion. Every
 * callback also receives the MFMarketMaker it concerns.
 */
namespace com.norlelix.api
{
    /**
     * quote request; quote;execution report
     */
    public interface MFMarketMakerHandler : MFBaseHandler
    {
        void onStart(MFMarketMaker maker);
        void onStop(MFMarketMaker maker);
        void onDisconnect(MFMarketMaker maker);
        void onConnect(MFMarketMaker maker);
        void onHeartbeat(Heartbeat heartbeat, MFMarketMaker maker);
        void onEventReport(EventReport eventReport, MFMarketMaker maker);
        void onSubscriptionEvent(SubscriptionEvent subscriptionEvent, MFMarketMaker maker);
        void onQuoteRequest(QuoteRequest quoteRequest, MFMarketMaker maker);
        void onMassQuoteAck(MassQuoteAck massQuoteAck, MFMarketMaker maker);
        void onNewOrder(NewOrder newOrder, MFMarketMaker maker);
        void onOrderTimeout(OrderTimeout orderTimeout, MFMarketMaker maker);
        void onTradeCaptureAck(TradeCaptureAck tradeCaptureAck, MFMarketMaker maker);
        void onDropCopy(DropCopy dropCopy, MFMarketMaker maker);
        void onReplayDone(ReplayDone replayDone, MFMarketMaker maker);
    }
}
