/*
 * Holds a cancel-all request as a flat record: a cancel ID string, a monitored-only flag, three
 * timestamps and a feed number. serialize and deserialize write and read these six fields in one
 * fixed order with no header, so the record travels inside an enclosing message such as
 * CancelAllOrderMessage rather than alone. Equals and GetHashCode compare by value, and ToString
 * wraps dump's field listing in angle brackets.
 */
namespace com.norlelix.api {
    using System;
    using System.IO;
    using System.Text;
    public sealed class CancelAllOrder: IMessage {
        public String cxlID;
        public bool monitoredOnly;
        public long timeApiClient;
        public long timeApiServer;
        public long timeHandler;
        public int feedID;
        /// <summary>
        /// Returns -1 rather than a message ID, as the other nested records here do; serialize
        /// accordingly writes no header.
        /// </summary>
        public int getMsgType() {
            return -1;
        }
        public CancelAllOrder() {
        }
        
        /// <summary>
        /// Fills every field from the buffer's current read position, consuming exactly the fields
        /// serialize writes.
        /// </summary>
        public CancelAllOrder(ProtoByteBuffer buffer) {
            deserialize(buffer);
        }
        public CancelAllOrder(String cxlID, bool monitoredOnly, long timeApiClient, long timeApiServer, long timeHandler, int feedID) {
            this.cxlID = cxlID;
            this.monitoredOnly = monitoredOnly;
            this.timeApiClient = timeApiClient;
            this.timeApiServer = timeApiServer;
            this.timeHandler = timeHandler;
            this.feedID = feedID;
        }
        /// <summary>
        /// Equal only when rhs is a CancelAllOrder with the same value in all six fields; null
        /// gives false, and another type gives false through the caught InvalidCastException.
        /// </summary>
        public override bool Equals(object rhs) {
            if (this == rhs) {
                return true;
            }
            try {
                CancelAllOrder r = (CancelAllOrder)rhs;
                if (r == null) { return false; }
                // Two null IDs pass, while a null on one side only fails, because a null left side
                // or a false Equals returns false.
                if (cxlID != r.cxlID) {
                    if (cxlID == null || !cxlID.Equals(r.cxlID)) { return false; }
                }
                if (monitoredOnly != r.monitoredOnly) { return false; }
                if (timeApiClient != r.timeApiClient) { return false; }
                if (timeApiServer != r.timeApiServer) { return false; }
                if (timeHandler != r.timeHandler) { return false; }
                if (feedID != r.feedID) { return false; }
                return true;
            } catch (InvalidCastException ) { }
            return false;
        }
        /// <summary>
        /// Folds the fields as result = 5*result + value, skipping a null cxlID entirely; each long
        /// contributes only its low 32 bits. With cxlID null, monitoredOnly true, all times 0 and
        /// feedID 3, the steps are 1, 5, 25, 125 and then 628.
        /// </summary>
        public override int GetHashCode() {
            int result = 0;
            if (cxlID != null) {
                result = 5 * result + cxlID.GetHashCode();
            }
            result = 5 * result + (monitoredOnly ? 1 : 0);
            result = 5 * result + (int)timeApiClient;
            result = 5 * result + (int)timeApiServer;
            result = 5 * result + (int)timeHandler;
            result = 5 * result + feedID;
            return result;
        }
        /// <summary>
        /// Reads in exactly the order serialize writes; changing the order on one side only
        /// corrupts every field after the change.
        /// </summary>
        public void deserialize(ProtoByteBuffer buffer) {
            this.cxlID = buffer.getString();
            this.monitoredOnly = buffer.getBoolean();
            this.timeApiClient = buffer.getLong();
            this.timeApiServer = buffer.getLong();
            this.timeHandler = buffer.getLong();
            this.feedID = buffer.getInt();
        }
        public void serialize(ProtoByteBuffer buffer) {
            buffer.putString(this.cxlID);
            buffer.putBoolean(this.monitoredOnly);
            buffer.putLong(this.timeApiClient);
            buffer.putLong(this.timeApiServer);
            buffer.putLong(this.timeHandler);
            buffer.putInt(this.feedID);
        }        
        public override String ToString() {
            StringBuilder sb = new StringBuilder();
            TextWriter tw = new TextWriter(sb, true, 0);
            tw.write_raw("<CancelAllOrder ");
            dump(tw);            
            tw.write_raw(">");        
            return sb.ToString();
        }        
        /// <summary>
        /// Lists the fields as name=value in wire order, between the parenthesis opened by push and
        /// the one closed by pop with the saved state.
        /// </summary>
        public void dump(TextWriter wr) {
            TextWriter.State state = wr.push("(", true);
            wr.newfield();
            wr.write_raw("cxlID=");
            wr.write(this.cxlID);
            wr.newfield();
            wr.write_raw("monitoredOnly=");
            wr.write(this.monitoredOnly);
            wr.newfield();
            wr.write_raw("timeApiClient=");
            wr.write(this.timeApiClient);
            wr.newfield();
            wr.write_raw("timeApiServer=");
            wr.write(this.timeApiServer);
            wr.newfield();
            wr.write_raw("timeHandler=");
            wr.write(this.timeHandler);
            wr.newfield();
            wr.write_raw("feedID=");
            wr.write(this.feedID);            
            wr.pop(")", state);
        }        
    }
}
