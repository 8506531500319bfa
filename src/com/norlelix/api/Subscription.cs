/*
 * Names a subscription by API type, feed number and market number. serialize writes the type as
 * one signed byte followed by the two ints, with no header, and deserialize reads the same three
 * values back. Equals and GetHashCode compare all three by value.
 */
namespace com.norlelix.api {
    using System;
    using System.IO;
    using System.Text;
    public sealed class Subscription: IMessage {
        public APIType apiType;
        public int feedID;
        public int marketID;
        public int getMsgType() {
            return -1;
        }
        /// <summary>
        /// New instances start as MARKETDATA; the buffer constructor instead takes the type from
        /// the stream.
        /// </summary>
        public Subscription() {
                this.apiType = APIType.MARKETDATA;
        }
        
        public Subscription(ProtoByteBuffer buffer) {
            deserialize(buffer);
        }
        public Subscription(APIType apiType, int feedID, int marketID) {
            this.apiType = apiType;
            this.feedID = feedID;
            this.marketID = marketID;
        }
        public override bool Equals(object rhs) {
            if (this == rhs) {
                return true;
            }
            try {
                Subscription r = (Subscription)rhs;
                if (r == null) { return false; }
                if (apiType != r.apiType) { return false; }
                if (feedID != r.feedID) { return false; }
                if (marketID != r.marketID) { return false; }
                return true;
            } catch (InvalidCastException ) { }
            return false;
        }
        public override int GetHashCode() {
            int result = 0;
            // The hash works out to 25*(byte)apiType + 5*feedID + marketID, so a type byte of 1
            // with feedID 2 and marketID 3 gives 38; an apiType of -1 enters as 255.
            result = 5 * result + (byte)apiType;
            result = 5 * result + feedID;
            result = 5 * result + marketID;
            return result;
        }
        public void deserialize(ProtoByteBuffer buffer) {
            sbyte apiTypeValue = buffer.getByte();
            // A byte that is not a defined APIType becomes -1, so every unknown type reads back as
            // the same value.
            this.apiType = (APIType)(Enum.IsDefined(typeof(APIType), apiTypeValue) ? apiTypeValue : -1);
            this.feedID = buffer.getInt();
            this.marketID = buffer.getInt();
        }
        public void serialize(ProtoByteBuffer buffer) {
            // One signed byte holds the type, matching getByte in deserialize.
            buffer.putByte((sbyte)this.apiType);
            buffer.putInt(this.feedID);
            buffer.putInt(this.marketID);
        }        
        public override String ToString() {
            StringBuilder sb = new StringBuilder();
            TextWriter tw = new TextWriter(sb, true, 0);
            tw.write_raw("<Subscription ");
            dump(tw);            
            tw.write_raw(">");        
            return sb.ToString();
        }        
        public void dump(TextWriter wr) {
            TextWriter.State state = wr.push("(", true);
            wr.newfield();
            wr.write_raw("apiType=");
            wr.write_raw(apiType.ToString());
            wr.newfield();
            wr.write_raw("feedID=");
            wr.write(this.feedID);
            wr.newfield();
            wr.write_raw("marketID=");
            wr.write(this.marketID);            
            wr.pop(")", state);
        }        
    }
}
