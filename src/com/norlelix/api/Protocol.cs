using System;
using System.IO.Compression;
using System.Net.Sockets;

namespace com.norlelix.api {
public class Protocol {
    public static string getName() {
    return "NorleLix";
    }

    public static string getSignature() {
    return "c622d22c9a1d9f1698e94a287f643c13";
    }

    public static void serialize(IMessage msg, ProtoByteBuffer pbuffer) {
    msg.serialize(pbuffer);
    }

    public static IMessage create(int msgType, ProtoByteBuffer pbuffer) {
    IMessage msg = null;
    try {
        switch (msgType) {
        case 0x0:
        msg = new VersionMessage(pbuffer);
        break;
        case 0xa013:
        msg = new RuThereMessage(pbuffer);
        break;
        case 0xa014:
        msg = new ImHereMessage(pbuffer);
        break;
        case 0xa015:
        msg = new HeartbeatMessage(pbuffer);
        break;
        case 0xd040:
        msg = new ReplayMessage(pbuffer);
        break;
        case 0xd042:
        msg = new ReplayDoneMessage(pbuffer);
        break;
        case 0xd041:
        msg = new LastSequenceIDMessage(pbuffer);
        break;
        case 0xd050:
        msg = new BatchRegisterMessage(pbuffer);
        break;
        case 0xd051:
        msg = new BatchUnregisterMessage(pbuffer);
        break;
        case 0xd052:
        msg = new BatchesCompletedMessage(pbuffer);
        break;
        case 0xb099:
        msg = new MktDataMessage(pbuffer);
        break;
        case 0xf0e9:
        msg = new SubmitOrderMessage(pbuffer);
        break;
        case 0xf0ea:
        msg = new CancelOrderMessage(pbuffer);
        break;
        case 0xf0eb:
        msg = new CancelAllOrderMessage(pbuffer);
        break;
        case 0xf0ec:
        msg = new ModifyOrderMessage(pbuffer);
        break;
        case 0xf0ed:
        msg = new OrderReceivedMessage(pbuffer);
        break;
        case 0xf0e8:
        msg = new OrderSubmittedMessage(pbuffer);
        break;
        case 0xf0e7:
        msg = new OrderRejectedMessage(pbuffer);
        break;
        case 0xf0e6:
        msg = new OrderCanceledMessage(pbuffer);
        break;
        case 0xf0e5:
        msg = new OrderDoneMessage(pbuffer);
        break;
        case 0xf0e4:
        msg = new OrderCancelRejectedMessage(pbuffer);
        break;
        case 0xf0e3:
        msg = new TradeCaptureMessage(pbuffer);
        break;
        case 0xf0e2:
        msg = new DropCopyMessage(pbuffer);
        break;
        case 0xf0c6:
        msg = new EventReportMessage(pbuffer);
        break;
        case 0xf0c7:
        msg = new DateRolloverMessage(pbuffer);
        break;
        case 0xfa01:
        msg = new ClientConnectMessage(pbuffer);
        break;
        case 0xfa02:
        msg = new ClientDisconnectMessage(pbuffer);
        break;
        case 0xfa10:
        msg = new ConnectResponseMessage(pbuffer);
        break;
        case 0xfa13:
        msg = new TradeLimitDataMessage(pbuffer);
        break;
        case 0xfa16:
        msg = new RiskResponseMessage(pbuffer);
        break;
        case 0xfa14:
        msg = new LockResponseMessage(pbuffer);
        break;
        case 0xfa15:
        msg = new LockUserMessage(pbuffer);
        break;
        case 0xfa06:
        msg = new ConfigMessage(pbuffer);
        break;
        case 0xfa03:
        msg = new SubscribeMessage(pbuffer);
        break;
        case 0xfa04:
        msg = new UnsubscribeMessage(pbuffer);
        break;
        case 0xfa05:
        msg = new UnsubscribeAllMessage(pbuffer);
        break;
        case 0xfa07:
        msg = new SubscriptionEventMessage(pbuffer);
        break;
        case 0xfa09:
        msg = new InsertLogMessage(pbuffer);
        break;
        case 0xfa11:
        msg = new TestMessage(pbuffer);
        break;
        case 0xf203:
        msg = new RequestSnapshotMessage(pbuffer);
        break;
        case 0xf205:
        msg = new QuoteRequestMessage(pbuffer);
        break;
        case 0xf206:
        msg = new RejectQuoteRequestMessage(pbuffer);
        break;
        case 0xf207:
        msg = new CancelQuoteMessage(pbuffer);
        break;
        case 0xf208:
        msg = new MassQuoteMessage(pbuffer);
        break;
        case 0x209:
        msg = new MassQuoteAckMessage(pbuffer);
        break;
        case 0xf210:
        msg = new NewOrderMessage(pbuffer);
        break;
        case 0xf211:
        msg = new RejectOrderMessage(pbuffer);
        break;
        case 0xf212:
        msg = new AcceptOrderMessage(pbuffer);
        break;
        case 0xf213:
        msg = new TradeCaptureAckMessage(pbuffer);
        break;
        case 0xf214:
        msg = new OrderTimeoutMessage(pbuffer);
        break;
        case 0xf215:
        msg = new JsonFromServer(pbuffer);
        break;
        case 0xf216:
        msg = new JsonFromClient(pbuffer);
        break;
        }
    } catch (Exception) {};
    return msg;
    }

    public static void dispatch(IMessage imsg, IMessageHandler handler) {
    var msgType = imsg.getMsgType();

    switch (msgType) {
    case 0x0: {
        var msg = (VersionMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xa013: {
        var msg = (RuThereMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xa014: {
        var msg = (ImHereMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xa015: {
        var msg = (HeartbeatMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xd040: {
        var msg = (ReplayMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xd042: {
        var msg = (ReplayDoneMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xd041: {
        var msg = (LastSequenceIDMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xd050: {
        var msg = (BatchRegisterMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xd051: {
        var msg = (BatchUnregisterMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xd052: {
        var msg = (BatchesCompletedMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xb099: {
        var msg = (MktDataMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf0e9: {
        var msg = (SubmitOrderMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf0ea: {
        var msg = (CancelOrderMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf0eb: {
        var msg = (CancelAllOrderMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf0ec: {
        var msg = (ModifyOrderMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf0ed: {
        var msg = (OrderReceivedMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf0e8: {
        var msg = (OrderSubmittedMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf0e7: {
        var msg = (OrderRejectedMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf0e6: {
        var msg = (OrderCanceledMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf0e5: {
        var msg = (OrderDoneMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf0e4: {
        var msg = (OrderCancelRejectedMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf0e3: {
        var msg = (TradeCaptureMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf0e2: {
        var msg = (DropCopyMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf0c6: {
        var msg = (EventReportMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf0c7: {
        var msg = (DateRolloverMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xfa01: {
        var msg = (ClientConnectMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xfa02: {
        var msg = (ClientDisconnectMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xfa10: {
        var msg = (ConnectResponseMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xfa13: {
        var msg = (TradeLimitDataMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xfa16: {
        var msg = (RiskResponseMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xfa14: {
        var msg = (LockResponseMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xfa15: {
        var msg = (LockUserMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xfa06: {
        var msg = (ConfigMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xfa03: {
        var msg = (SubscribeMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xfa04: {
        var msg = (UnsubscribeMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xfa05: {
        var msg = (UnsubscribeAllMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xfa07: {
        var msg = (SubscriptionEventMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xfa09: {
        var msg = (InsertLogMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xfa11: {
        var msg = (TestMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf203: {
        var msg = (RequestSnapshotMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf205: {
        var msg = (QuoteRequestMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf206: {
        var msg = (RejectQuoteRequestMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf207: {
        var msg = (CancelQuoteMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf208: {
        var msg = (MassQuoteMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0x209: {
        var msg = (MassQuoteAckMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf210: {
        var msg = (NewOrderMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf211: {
        var msg = (RejectOrderMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf212: {
        var msg = (AcceptOrderMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf213: {
        var msg = (TradeCaptureAckMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf214: {
        var msg = (OrderTimeoutMessage)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf215: {
        var msg = (JsonFromServer)imsg;
        handler.handle(msg);
        break;
        }
    case 0xf216: {
        var msg = (JsonFromClient)imsg;
        handler.handle(msg);
        break;
        }
    }
    }
}}
