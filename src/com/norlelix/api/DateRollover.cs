/*
 * Carries a FeedMarketID together with a trade date and a settle date, both held as longs. It has
 * no message ID, and its serialize writes no framing, so it travels inside another message: first
 * the FeedMarketID fields, then tradeDate and settleDate. Equals and GetHashCode compare all three
 * values, and ToString prints them through dump.
 */
namespace com.norlelix.api {
    using System;
    using System.IO;
    using System.Text;
    public sealed class DateRollover: IMessage {
        public FeedMarketID fmID;
        public long tradeDate;
        public long settleDate;
        public int getMsgType() {
            return -1;
        }
        public DateRollover() {
        }
        
        public DateRollover(ProtoByteBuffer buffer) {
            deserialize(buffer);
        }
        public DateRollover(FeedMarketID fmID, long tradeDate, long settleDate) {
            this.fmID = fmID;
            this.tradeDate = tradeDate;
            this.settleDate = settleDate;
        }
        public override bool Equals(object rhs) {
            if (this == rhs) {
                return true;
            }
            try {
                DateRollover r = (DateRollover)rhs;
                if (r == null) { return false; }
                // The != test runs first, and FeedMarketID.Equals decides only when that test
                // reports a difference; in that case a null fmID on this side returns false.
                if (fmID != r.fmID) {
                    if (fmID == null || !fmID.Equals(r.fmID)) { return false; }
                }
                if (tradeDate != r.tradeDate) { return false; }
                if (settleDate != r.settleDate) { return false; }
                return true;
            } catch (InvalidCastException ) { }
            return false;
        }
        /// <summary>
        /// A null fmID adds nothing, and each date adds only its low 32 bits, so dates differing
        /// only above bit 31 hash alike. Example: fmID null, tradeDate 4 and settleDate 2 give 4
        /// and then 22.
        /// </summary>
        public override int GetHashCode() {
            int result = 0;
            if (fmID != null) result = 5 * result + fmID.GetHashCode();
            result = 5 * result + (int)tradeDate;
            result = 5 * result + (int)settleDate;
            return result;
        }
        /// <summary>
        /// Always builds a fresh FeedMarketID and lets it read its own fields before the two dates,
        /// matching serialize.
        /// </summary>
        public void deserialize(ProtoByteBuffer buffer) {
            this.fmID = new FeedMarketID();
            this.fmID.deserialize(buffer);
            this.tradeDate = buffer.getLong();
            this.settleDate = buffer.getLong();
        }
        public void serialize(ProtoByteBuffer buffer) {
            // A null fmID is written as a default FeedMarketID, so the reader gets a full record
            // and deserialize never yields null.
            if (this.fmID == null) {
                new FeedMarketID().serialize(buffer);
            } else {
                this.fmID.serialize(buffer);
            }
            buffer.putLong(this.tradeDate);
            buffer.putLong(this.settleDate);
        }        
        public override String ToString() {
            StringBuilder sb = new StringBuilder();
            TextWriter tw = new TextWriter(sb, true, 0);
            tw.write_raw("<DateRollover ");
            dump(tw);            
            tw.write_raw(">");        
            return sb.ToString();
        }        
        public void dump(TextWriter wr) {
            TextWriter.State state = wr.push("(", false);
            wr.newfield();
            wr.write_raw("fmID=");
            // A null fmID leaves fmID= empty in the output.
            if (this.fmID != null) {
                this.fmID.dump(wr);
            }        
            wr.newfield();
            wr.write_raw("tradeDate=");
            wr.write(this.tradeDate);
            wr.newfield();
            wr.write_raw("settleDate=");
            wr.write(this.settleDate);            
            wr.pop(")", state);
        }        
    }
}
