/*
 * Reports that a cancel request was rejected, identifying the order by several IDs and carrying a
 * reason, text, four timestamps and feed and market numbers. serialize writes the fourteen fields
 * with no header in one fixed sequence: an int, a long, four strings, four longs, two ints, the
 * reason as one signed byte, then text. deserialize reads them back in that sequence, so the
 * record is carried inside an enclosing message. Equals compares all fourteen fields by value,
 * GetHashCode folds them in declaration order, and ToString prints them through dump.
 */
namespace com.norlelix.api {
    using System;
    using System.IO;
    using System.Text;
    public sealed class OrderCancelRejected: IMessage {
        public int sequenceID;
        public long orderID;
        public String clOrdID;
        public String exOrdID;
        public String cxlID;
        public String modelID;
        public long timeExchange;
        public long timeHandler;
        public long timeApiServer;
        public long timeApiClient;
        public int feedID;
        public int marketID;
        public CancelRejectReason reason;
        public String text;
        public int getMsgType() {
            return -1;
        }
        /// <summary>
        /// Starts reason at TOO_LATE_TO_CANCEL; the other fields keep their defaults of 0 and null.
        /// </summary>
        public OrderCancelRejected() {
                this.reason = CancelRejectReason.TOO_LATE_TO_CANCEL;
        }
        
        public OrderCancelRejected(ProtoByteBuffer buffer) {
            deserialize(buffer);
        }
        /// <summary>
        /// Parameters follow wire order, so swapping two long or two string arguments still
        /// compiles but stores the values in the wrong fields.
        /// </summary>
        public OrderCancelRejected(int sequenceID, long orderID, String clOrdID, String exOrdID, String cxlID, String modelID, long timeExchange, long timeHandler, long timeApiServer, long timeApiClient, int feedID, int marketID, CancelRejectReason reason, String text) {
            this.sequenceID = sequenceID;
            this.orderID = orderID;
            this.clOrdID = clOrdID;
            this.exOrdID = exOrdID;
            this.cxlID = cxlID;
            this.modelID = modelID;
            this.timeExchange = timeExchange;
            this.timeHandler = timeHandler;
            this.timeApiServer = timeApiServer;
            this.timeApiClient = timeApiClient;
            this.feedID = feedID;
            this.marketID = marketID;
            this.reason = reason;
            this.text = text;
        }
        /// <summary>
        /// Reference identity short-circuits; a null or differently typed rhs returns false, the
        /// latter through the caught InvalidCastException.
        /// </summary>
        public override bool Equals(object rhs) {
            if (this == rhs) {
                return true;
            }
            try {
                OrderCancelRejected r = (OrderCancelRejected)rhs;
                if (r == null) { return false; }
                if (sequenceID != r.sequenceID) { return false; }
                if (orderID != r.orderID) { return false; }
                // Each string check lets two nulls or equal text pass and fails when only one side
                // is null.
                if (clOrdID != r.clOrdID) {
                    if (clOrdID == null || !clOrdID.Equals(r.clOrdID)) { return false; }
                }
                if (exOrdID != r.exOrdID) {
                    if (exOrdID == null || !exOrdID.Equals(r.exOrdID)) { return false; }
                }
                if (cxlID != r.cxlID) {
                    if (cxlID == null || !cxlID.Equals(r.cxlID)) { return false; }
                }
                if (modelID != r.modelID) {
                    if (modelID == null || !modelID.Equals(r.modelID)) { return false; }
                }
                if (timeExchange != r.timeExchange) { return false; }
                if (timeHandler != r.timeHandler) { return false; }
                if (timeApiServer != r.timeApiServer) { return false; }
                if (timeApiClient != r.timeApiClient) { return false; }
                if (feedID != r.feedID) { return false; }
                if (marketID != r.marketID) { return false; }
                // Compares enum values, so two unknown codes, both read back as -1, count as
                // equal.
                if (reason != r.reason) { return false; }
                if (text != r.text) {
                    if (text == null || !text.Equals(r.text)) { return false; }
                }
                return true;
            } catch (InvalidCastException ) { }
            return false;
        }
        /// <summary>
        /// Folds each field as 5*result + value in declaration order: null strings add nothing,
        /// longs add only their low 32 bits, and reason adds its unsigned byte. For instance,
        /// orderID 4294967297 contributes the same as orderID 1.
        /// </summary>
        public override int GetHashCode() {
            int result = 0;
            result = 5 * result + sequenceID;
            result = 5 * result + (int)orderID;
            if (clOrdID != null) {
                result = 5 * result + clOrdID.GetHashCode();
            }
            if (exOrdID != null) {
                result = 5 * result + exOrdID.GetHashCode();
            }
            if (cxlID != null) {
                result = 5 * result + cxlID.GetHashCode();
            }
            if (modelID != null) {
                result = 5 * result + modelID.GetHashCode();
            }
            result = 5 * result + (int)timeExchange;
            result = 5 * result + (int)timeHandler;
            result = 5 * result + (int)timeApiServer;
            result = 5 * result + (int)timeApiClient;
            result = 5 * result + feedID;
            result = 5 * result + marketID;
            result = 5 * result + (byte)reason;
            if (text != null) {
                result = 5 * result + text.GetHashCode();
            }
            return result;
        }
        /// <summary>
        /// Reads exactly what serialize writes, field for field; inserting or reordering a field on
        /// one side only shifts every later value.
        /// </summary>
        public void deserialize(ProtoByteBuffer buffer) {
            this.sequenceID = buffer.getInt();
            this.orderID = buffer.getLong();
            this.clOrdID = buffer.getString();
            this.exOrdID = buffer.getString();
            this.cxlID = buffer.getString();
            this.modelID = buffer.getString();
            this.timeExchange = buffer.getLong();
            this.timeHandler = buffer.getLong();
            this.timeApiServer = buffer.getLong();
            this.timeApiClient = buffer.getLong();
            this.feedID = buffer.getInt();
            this.marketID = buffer.getInt();
            // An undefined reason byte becomes -1, so every unknown code collapses to that one
            // value and the raw byte is lost.
            sbyte reasonValue = buffer.getByte();
            this.reason = (CancelRejectReason)(Enum.IsDefined(typeof(CancelRejectReason), reasonValue) ? reasonValue : -1);
            this.text = buffer.getString();
        }
        public void serialize(ProtoByteBuffer buffer) {
            buffer.putInt(this.sequenceID);
            buffer.putLong(this.orderID);
            buffer.putString(this.clOrdID);
            buffer.putString(this.exOrdID);
            buffer.putString(this.cxlID);
            buffer.putString(this.modelID);
            buffer.putLong(this.timeExchange);
            buffer.putLong(this.timeHandler);
            buffer.putLong(this.timeApiServer);
            buffer.putLong(this.timeApiClient);
            buffer.putInt(this.feedID);
            buffer.putInt(this.marketID);
            // The reason travels as a single signed byte, matching getByte on the read side.
            buffer.putByte((sbyte)this.reason);
            buffer.putString(this.text);
        }        
        public override String ToString() {
            StringBuilder sb = new StringBuilder();
            TextWriter tw = new TextWriter(sb, true, 0);
            tw.write_raw("<OrderCancelRejected ");
            dump(tw);            
            tw.write_raw(">");        
            return sb.ToString();
        }        
        /// <summary>
        /// Lists all fourteen fields as name=value in serialize order; reason prints through the
        /// enum's ToString rather than write.
        /// </summary>
        public void dump(TextWriter wr) {
            TextWriter.State state = wr.push("(", true);
            wr.newfield();
            wr.write_raw("sequenceID=");
            wr.write(this.sequenceID);
            wr.newfield();
            wr.write_raw("orderID=");
            wr.write(this.orderID);
            wr.newfield();
            wr.write_raw("clOrdID=");
            wr.write(this.clOrdID);
            wr.newfield();
            wr.write_raw("exOrdID=");
            wr.write(this.exOrdID);
            wr.newfield();
            wr.write_raw("cxlID=");
            wr.write(this.cxlID);
            wr.newfield();
            wr.write_raw("modelID=");
            wr.write(this.modelID);
            wr.newfield();
            wr.write_raw("timeExchange=");
            wr.write(this.timeExchange);
            wr.newfield();
            wr.write_raw("timeHandler=");
            wr.write(this.timeHandler);
            wr.newfield();
            wr.write_raw("timeApiServer=");
            wr.write(this.timeApiServer);
            wr.newfield();
            wr.write_raw("timeApiClient=");
            wr.write(this.timeApiClient);
            wr.newfield();
            wr.write_raw("feedID=");
            wr.write(this.feedID);
            wr.newfield();
            wr.write_raw("marketID=");
            wr.write(this.marketID);
            wr.newfield();
            wr.write_raw("reason=");
            wr.write_raw(reason.ToString());
            wr.newfield();
            wr.write_raw("text=");
            wr.write(this.text);            
            wr.pop(")", state);
        }        
    }
}
