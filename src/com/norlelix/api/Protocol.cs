/*
 * Converts between integer message type ids and concrete message objects, in both directions.
 * Decoding goes through create, which picks a message class by id and builds it from a
 * ProtoByteBuffer. It returns null when the id matches no class or when construction throws.
 * Encoding goes through serialize, which leaves the byte layout to the message itself. Once a
 * message exists, dispatch reads its id back, casts it to the matching class and calls the handler
 * overload for that class, so create and dispatch must list the same ids for a received message to
 * reach its handler.
 */
using System;
using System.IO.Compression;
using System.Net.Sockets;

namespace com.norlelix.api {
/// <summary>
/// Holds only static members and no fields, so nothing here needs an instance or setup before use.
/// </summary>
public class Protocol {
    /// <summary>
    /// Returns the same literal on every call and takes no input.
    /// </summary>
    public static string getName() {
    return "NorleLix";
    }

    /// <summary>
    /// Returns a fixed string literal; nothing in this class reads or compares it, so any check
    /// against it is done by callers.
    /// </summary>
    public static string getSignature() {
    return "c622d22c9a1d9f1698e94a287f643c13";
    }

    /// <summary>
    /// Hands the buffer straight to the message's own serialize, so each message type's write
    /// format lives in its class, not here; a null msg throws NullReferenceException before
    /// anything is written.
    /// </summary>
    public static void serialize(IMessage msg, ProtoByteBuffer pbuffer) {
    msg.serialize(pbuffer);
    }

    /// <summary>
    /// Expects the caller to already know msgType; reading the message body from pbuffer is left
    /// entirely to the chosen constructor.
    /// </summary>
    public static IMessage create(int msgType, ProtoByteBuffer pbuffer) {
    // Starts as null so that both an unmatched id and a failed constructor end in a null return.
    IMessage msg = null;
    // Any exception thrown by a constructor is swallowed by the empty catch below; the throw
    // happens before the assignment, so msg keeps its null value.
    try {
        // Case labels are each class's ID constant; C# requires them to be compile-time constants
        // with distinct values, so two classes sharing an id would not compile. Example: an id
        // equal to HeartbeatMessage.ID builds a HeartbeatMessage from pbuffer, while an id
        // matching no label leaves msg null.
        switch (msgType) {
        // Every constructor receives the same buffer and reads its own fields from it; how much of
        // the buffer it consumes is decided inside each message class.
        case VersionMessage.ID:
        msg = new VersionMessage(pbuffer);
        break;
        case RuThereMessage.ID:
        msg = new RuThereMessage(pbuffer);
        break;
        case ImHereMessage.ID:
        msg = new ImHereMessage(pbuffer);
        break;
        case HeartbeatMessage.ID:
        msg = new HeartbeatMessage(pbuffer);
        break;
        case ReplayMessage.ID:
        msg = new ReplayMessage(pbuffer);
        break;
        case ReplayDoneMessage.ID:
        msg = new ReplayDoneMessage(pbuffer);
        break;
        case LastSequenceIDMessage.ID:
        msg = new LastSequenceIDMessage(pbuffer);
        break;
        case BatchRegisterMessage.ID:
        msg = new BatchRegisterMessage(pbuffer);
        break;
        case BatchUnregisterMessage.ID:
        msg = new BatchUnregisterMessage(pbuffer);
        break;
        case BatchesCompletedMessage.ID:
        msg = new BatchesCompletedMessage(pbuffer);
        break;
        case MktDataMessage.ID:
        msg = new MktDataMessage(pbuffer);
        break;
        case SubmitOrderMessage.ID:
        msg = new SubmitOrderMessage(pbuffer);
        break;
        case CancelOrderMessage.ID:
        msg = new CancelOrderMessage(pbuffer);
        break;
        case CancelAllOrderMessage.ID:
        msg = new CancelAllOrderMessage(pbuffer);
        break;
        case ModifyOrderMessage.ID:
        msg = new ModifyOrderMessage(pbuffer);
        break;
        case OrderReceivedMessage.ID:
        msg = new OrderReceivedMessage(pbuffer);
        break;
        case OrderSubmittedMessage.ID:
        msg = new OrderSubmittedMessage(pbuffer);
        break;
        case OrderRejectedMessage.ID:
        msg = new OrderRejectedMessage(pbuffer);
        break;
        case OrderCanceledMessage.ID:
        msg = new OrderCanceledMessage(pbuffer);
        break;
        case OrderDoneMessage.ID:
        msg = new OrderDoneMessage(pbuffer);
        break;
        case OrderCancelRejectedMessage.ID:
        msg = new OrderCancelRejectedMessage(pbuffer);
        break;
        case TradeCaptureMessage.ID:
        msg = new TradeCaptureMessage(pbuffer);
        break;
        case DropCopyMessage.ID:
        msg = new DropCopyMessage(pbuffer);
        break;
        case EventReportMessage.ID:
        msg = new EventReportMessage(pbuffer);
        break;
        case DateRolloverMessage.ID:
        msg = new DateRolloverMessage(pbuffer);
        break;
        case ClientConnectMessage.ID:
        msg = new ClientConnectMessage(pbuffer);
        break;
        case ClientDisconnectMessage.ID:
        msg = new ClientDisconnectMessage(pbuffer);
        break;
        case ConnectResponseMessage.ID:
        msg = new ConnectResponseMessage(pbuffer);
        break;
        case TradeLimitDataMessage.ID:
        msg = new TradeLimitDataMessage(pbuffer);
        break;
        case RiskResponseMessage.ID:
        msg = new RiskResponseMessage(pbuffer);
        break;
        case LockResponseMessage.ID:
        msg = new LockResponseMessage(pbuffer);
        break;
        case LockUserMessage.ID:
        msg = new LockUserMessage(pbuffer);
        break;
        case ConfigMessage.ID:
        msg = new ConfigMessage(pbuffer);
        break;
        case SubscribeMessage.ID:
        msg = new SubscribeMessage(pbuffer);
        break;
        case UnsubscribeMessage.ID:
        msg = new UnsubscribeMessage(pbuffer);
        break;
        case UnsubscribeAllMessage.ID:
        msg = new UnsubscribeAllMessage(pbuffer);
        break;
        case SubscriptionEventMessage.ID:
        msg = new SubscriptionEventMessage(pbuffer);
        break;
        case InsertLogMessage.ID:
        msg = new InsertLogMessage(pbuffer);
        break;
        case TestMessage.ID:
        msg = new TestMessage(pbuffer);
        break;
        case RequestSnapshotMessage.ID:
        msg = new RequestSnapshotMessage(pbuffer);
        break;
        case QuoteRequestMessage.ID:
        msg = new QuoteRequestMessage(pbuffer);
        break;
        case RejectQuoteRequestMessage.ID:
        msg = new RejectQuoteRequestMessage(pbuffer);
        break;
        case CancelQuoteMessage.ID:
        msg = new CancelQuoteMessage(pbuffer);
        break;
        case MassQuoteMessage.ID:
        msg = new MassQuoteMessage(pbuffer);
        break;
        case MassQuoteAckMessage.ID:
        msg = new MassQuoteAckMessage(pbuffer);
        break;
        case NewOrderMessage.ID:
        msg = new NewOrderMessage(pbuffer);
        break;
        case RejectOrderMessage.ID:
        msg = new RejectOrderMessage(pbuffer);
        break;
        case AcceptOrderMessage.ID:
        msg = new AcceptOrderMessage(pbuffer);
        break;
        case TradeCaptureAckMessage.ID:
        msg = new TradeCaptureAckMessage(pbuffer);
        break;
        case OrderTimeoutMessage.ID:
        msg = new OrderTimeoutMessage(pbuffer);
        break;
        case JsonFromServer.ID:
        msg = new JsonFromServer(pbuffer);
        break;
        // A new message type needs a case here and a matching case in dispatch; a case added only
        // here yields a message that dispatch passes over without calling any handler.
        case JsonFromClient.ID:
        msg = new JsonFromClient(pbuffer);
        break;
        }
    } catch (Exception) {};
    // Callers must test for null before passing the result on, because dispatch calls getMsgType
    // on its argument and a null throws NullReferenceException.
    return msg;
    }

    /// <summary>
    /// Turns the runtime type id back into a static type so the matching handle overload of
    /// IMessageHandler is chosen; C# binds overloads by static type, so calling
    /// handler.handle(imsg) directly could only bind to an overload taking IMessage.
    /// </summary>
    public static void dispatch(IMessage imsg, IMessageHandler handler) {
    // The id comes from the message object, not from any buffer, so a message built by create is
    // routed by the same id that selected its class there.
    var msgType = imsg.getMsgType();

    // An id that matches no case leaves the switch without calling the handler and without
    // throwing.
    switch (msgType) {
    // If getMsgType reports an id that belongs to a different class than the object's actual type,
    // this cast throws InvalidCastException and the handler is not called.
    case VersionMessage.ID: {
        var msg = (VersionMessage)imsg;
        // The handler runs on the caller's thread inside this call, and any exception it throws
        // propagates out of dispatch because nothing here catches it.
        handler.handle(msg);
        break;
        }
    case RuThereMessage.ID: {
        var msg = (RuThereMessage)imsg;
        handler.handle(msg);
        break;
        }
    case ImHereMessage.ID: {
        var msg = (ImHereMessage)imsg;
        handler.handle(msg);
        break;
        }
    case HeartbeatMessage.ID: {
        var msg = (HeartbeatMessage)imsg;
        handler.handle(msg);
        break;
        }
    case ReplayMessage.ID: {
        var msg = (ReplayMessage)imsg;
        handler.handle(msg);
        break;
        }
    case ReplayDoneMessage.ID: {
        var msg = (ReplayDoneMessage)imsg;
        handler.handle(msg);
        break;
        }
    case LastSequenceIDMessage.ID: {
        var msg = (LastSequenceIDMessage)imsg;
        handler.handle(msg);
        break;
        }
    case BatchRegisterMessage.ID: {
        var msg = (BatchRegisterMessage)imsg;
        handler.handle(msg);
        break;
        }
    case BatchUnregisterMessage.ID: {
        var msg = (BatchUnregisterMessage)imsg;
        handler.handle(msg);
        break;
        }
    case BatchesCompletedMessage.ID: {
        var msg = (BatchesCompletedMessage)imsg;
        handler.handle(msg);
        break;
        }
    case MktDataMessage.ID: {
        var msg = (MktDataMessage)imsg;
        handler.handle(msg);
        break;
        }
    case SubmitOrderMessage.ID: {
        var msg = (SubmitOrderMessage)imsg;
        handler.handle(msg);
        break;
        }
    case CancelOrderMessage.ID: {
        var msg = (CancelOrderMessage)imsg;
        handler.handle(msg);
        break;
        }
    case CancelAllOrderMessage.ID: {
        var msg = (CancelAllOrderMessage)imsg;
        handler.handle(msg);
        break;
        }
    case ModifyOrderMessage.ID: {
        var msg = (ModifyOrderMessage)imsg;
        handler.handle(msg);
        break;
        }
    case OrderReceivedMessage.ID: {
        var msg = (OrderReceivedMessage)imsg;
        handler.handle(msg);
        break;
        }
    case OrderSubmittedMessage.ID: {
        var msg = (OrderSubmittedMessage)imsg;
        handler.handle(msg);
        break;
        }
    case OrderRejectedMessage.ID: {
        var msg = (OrderRejectedMessage)imsg;
        handler.handle(msg);
        break;
        }
    case OrderCanceledMessage.ID: {
        var msg = (OrderCanceledMessage)imsg;
        handler.handle(msg);
        break;
        }
    case OrderDoneMessage.ID: {
        var msg = (OrderDoneMessage)imsg;
        handler.handle(msg);
        break;
        }
    case OrderCancelRejectedMessage.ID: {
        var msg = (OrderCancelRejectedMessage)imsg;
        handler.handle(msg);
        break;
        }
    case TradeCaptureMessage.ID: {
        var msg = (TradeCaptureMessage)imsg;
        handler.handle(msg);
        break;
        }
    case DropCopyMessage.ID: {
        var msg = (DropCopyMessage)imsg;
        handler.handle(msg);
        break;
        }
    case EventReportMessage.ID: {
        var msg = (EventReportMessage)imsg;
        handler.handle(msg);
        break;
        }
    case DateRolloverMessage.ID: {
        var msg = (DateRolloverMessage)imsg;
        handler.handle(msg);
        break;
        }
    case ClientConnectMessage.ID: {
        var msg = (ClientConnectMessage)imsg;
        handler.handle(msg);
        break;
        }
    case ClientDisconnectMessage.ID: {
        var msg = (ClientDisconnectMessage)imsg;
        handler.handle(msg);
        break;
        }
    case ConnectResponseMessage.ID: {
        var msg = (ConnectResponseMessage)imsg;
        handler.handle(msg);
        break;
        }
    case TradeLimitDataMessage.ID: {
        var msg = (TradeLimitDataMessage)imsg;
        handler.handle(msg);
        break;
        }
    case RiskResponseMessage.ID: {
        var msg = (RiskResponseMessage)imsg;
        handler.handle(msg);
        break;
        }
    case LockResponseMessage.ID: {
        var msg = (LockResponseMessage)imsg;
        handler.handle(msg);
        break;
        }
    case LockUserMessage.ID: {
        var msg = (LockUserMessage)imsg;
        handler.handle(msg);
        break;
        }
    case ConfigMessage.ID: {
        var msg = (ConfigMessage)imsg;
        handler.handle(msg);
        break;
        }
    case SubscribeMessage.ID: {
        var msg = (SubscribeMessage)imsg;
        handler.handle(msg);
        break;
        }
    case UnsubscribeMessage.ID: {
        var msg = (UnsubscribeMessage)imsg;
        handler.handle(msg);
        break;
        }
    case UnsubscribeAllMessage.ID: {
        var msg = (UnsubscribeAllMessage)imsg;
        handler.handle(msg);
        break;
        }
    case SubscriptionEventMessage.ID: {
        var msg = (SubscriptionEventMessage)imsg;
        handler.handle(msg);
        break;
        }
    case InsertLogMessage.ID: {
        var msg = (InsertLogMessage)imsg;
        handler.handle(msg);
        break;
        }
    case TestMessage.ID: {
        var msg = (TestMessage)imsg;
        handler.handle(msg);
        break;
        }
    case RequestSnapshotMessage.ID: {
        var msg = (RequestSnapshotMessage)imsg;
        handler.handle(msg);
        break;
        }
    case QuoteRequestMessage.ID: {
        var msg = (QuoteRequestMessage)imsg;
        handler.handle(msg);
        break;
        }
    case RejectQuoteRequestMessage.ID: {
        var msg = (RejectQuoteRequestMessage)imsg;
        handler.handle(msg);
        break;
        }
    case CancelQuoteMessage.ID: {
        var msg = (CancelQuoteMessage)imsg;
        handler.handle(msg);
        break;
        }
    case MassQuoteMessage.ID: {
        var msg = (MassQuoteMessage)imsg;
        handler.handle(msg);
        break;
        }
    case MassQuoteAckMessage.ID: {
        var msg = (MassQuoteAckMessage)imsg;
        handler.handle(msg);
        break;
        }
    case NewOrderMessage.ID: {
        var msg = (NewOrderMessage)imsg;
        handler.handle(msg);
        break;
        }
    case RejectOrderMessage.ID: {
        var msg = (RejectOrderMessage)imsg;
        handler.handle(msg);
        break;
        }
    case AcceptOrderMessage.ID: {
        var msg = (AcceptOrderMessage)imsg;
        handler.handle(msg);
        break;
        }
    case TradeCaptureAckMessage.ID: {
        var msg = (TradeCaptureAckMessage)imsg;
        handler.handle(msg);
        break;
        }
    case OrderTimeoutMessage.ID: {
        var msg = (OrderTimeoutMessage)imsg;
        handler.handle(msg);
        break;
        }
    case JsonFromServer.ID: {
        var msg = (JsonFromServer)imsg;
        handler.handle(msg);
        break;
        }
    // Follows the same pattern as every case above: cast to the class named by the id, then make
    // exactly one handler call.
    case JsonFromClient.ID: {
        var msg = (JsonFromClient)imsg;
        handler.handle(msg);
        break;
        }
    }
    }
}}
