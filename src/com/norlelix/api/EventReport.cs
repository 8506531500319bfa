/*
 * Describes an exchange event: a code from ExchEventType, the FeedMarketID it concerns and free
 * text. On the wire the code is one signed byte, followed by the FeedMarketID fields and then the
 * string; there is no header, so the record is embedded in another message. Reading maps a byte
 * outside the enum's defined values to -1, so every unknown code arrives as that one value.
 */
namespace com.norlelix.api {
    using System;
    using System.IO;
    using System.Text;
    public sealed class EventReport: IMessage {
        public ExchEventType eventCode;
        public FeedMarketID fmID;
        public String eventContents;
        public int getMsgType() {
            return -1;
        }
        /// <summary>
        /// New instances start with CREDITAVAILABLE; the buffer constructor skips this because
        /// deserialize sets every field.
        /// </summary>
        public EventReport() {
                this.eventCode = ExchEventType.CREDITAVAILABLE;
        }
        
        public EventReport(ProtoByteBuffer buffer) {
            deserialize(buffer);
        }
        public EventReport(ExchEventType eventCode, FeedMarketID fmID, String eventContents) {
            this.eventCode = eventCode;
            this.fmID = fmID;
            this.eventContents = eventContents;
        }
        public override bool Equals(object rhs) {
            if (this == rhs) {
                return true;
            }
            try {
                EventReport r = (EventReport)rhs;
                if (r == null) { return false; }
                if (eventCode != r.eventCode) { return false; }
                // A null fmID on this side fails unless the other side's is also null; otherwise
                // FeedMarketID.Equals decides.
                if (fmID != r.fmID) {
                    if (fmID == null || !fmID.Equals(r.fmID)) { return false; }
                }
                if (eventContents != r.eventContents) {
                    if (eventContents == null || !eventContents.Equals(r.eventContents)) { return false; }
                }
                return true;
            } catch (InvalidCastException ) { }
            return false;
        }
        public override int GetHashCode() {
            int result = 0;
            // The code enters as an unsigned byte, so -1 adds 255; a null fmID or eventContents
            // adds nothing. Example: code -1 with both of those null hashes to 255.
            result = 5 * result + (byte)eventCode;
            if (fmID != null) result = 5 * result + fmID.GetHashCode();
            if (eventContents != null) {
                result = 5 * result + eventContents.GetHashCode();
            }
            return result;
        }
        public void deserialize(ProtoByteBuffer buffer) {
            // Enum.IsDefined checks the raw byte against the enum's members; any undefined byte is
            // replaced by -1, so the original value is not kept.
            sbyte eventCodeValue = buffer.getByte();
            this.eventCode = (ExchEventType)(Enum.IsDefined(typeof(ExchEventType), eventCodeValue) ? eventCodeValue : -1);
            this.fmID = new FeedMarketID();
            this.fmID.deserialize(buffer);
            this.eventContents = buffer.getString();
        }
        public void serialize(ProtoByteBuffer buffer) {
            // Writes the code as one signed byte, the same width deserialize reads.
            buffer.putByte((sbyte)this.eventCode);
            if (this.fmID == null) {
                new FeedMarketID().serialize(buffer);
            } else {
                this.fmID.serialize(buffer);
            }
            buffer.putString(this.eventContents);
        }        
        public override String ToString() {
            StringBuilder sb = new StringBuilder();
            TextWriter tw = new TextWriter(sb, true, 0);
            tw.write_raw("<EventReport ");
            dump(tw);            
            tw.write_raw(">");        
            return sb.ToString();
        }        
        public void dump(TextWriter wr) {
            TextWriter.State state = wr.push("(", false);
            wr.newfield();
            wr.write_raw("eventCode=");
            // Prints the member name, or the plain number when the value is not a defined member.
            wr.write_raw(eventCode.ToString());
            wr.newfield();
            wr.write_raw("fmID=");
            if (this.fmID != null) {
                this.fmID.dump(wr);
            }        
            wr.newfield();
            wr.write_raw("eventContents=");
            wr.write(this.eventContents);            
            wr.pop(")", state);
        }        
    }
}
