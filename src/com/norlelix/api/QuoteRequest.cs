/*
 * Describes a request for a quote and codes it as a flat ProtoByteBuffer body. Its fields are
 * feed, market, whether the amount is in base, request and stream IDs, amount, side, settlement
 * date, three timestamps and detail. serialize and deserialize visit the twelve fields in one
 * fixed order, so a change to one must be matched in the other. No header is written and
 * getMsgType returns -1, so framing is left to whatever message carries it. Equals, GetHashCode
 * and dump walk the same field list.
 */
using System;

namespace com.norlelix.api
{
    public sealed class QuoteRequest : IMessage
    {
        public int feedID;
        public int marketID;
        public bool isBaseSpecified;
        public string quoteReqID;
        public string mdStreamID;
        public MFFloat amount;
        public Side side;
        public long settlDate;
        public long timeApiClient;
        public long timeApiServer;
        public long timeHandler;
        public string detail;

        public int getMsgType()
        {
            return -1;
        }

        public QuoteRequest()
        {
            // Only the no-argument constructor sets side itself; the buffer constructor takes it
            // from the bytes and the field constructor from the caller.
            side = Side.BID;
        } // end constructor 

        public QuoteRequest(ProtoByteBuffer buffer)
        {
            deserialize(buffer);
        } // end constructor 

        public QuoteRequest(int feedID, int marketID, bool isBaseSpecified, string quoteReqID, string mdStreamID, MFFloat amount, Side side, long settlDate, long timeApiClient, long timeApiServer, long timeHandler, string detail)
        {
            this.feedID = feedID;
            this.marketID = marketID;
            this.isBaseSpecified = isBaseSpecified;
            this.quoteReqID = quoteReqID;
            this.mdStreamID = mdStreamID;
            this.amount = amount;
            this.side = side;
            this.settlDate = settlDate;
            this.timeApiClient = timeApiClient;
            this.timeApiServer = timeApiServer;
            this.timeHandler = timeHandler;
            this.detail = detail;
        } // end constructor 

        public override bool Equals(object rhs)
        {
            // No == operator is declared on this class, so this is a reference check. A null rhs
            // or another type leaves that null, since InvalidCastException is caught, and ends in
            // false.
            if (this == rhs) return true;
            QuoteRequest that = null;
            try
            {
                that = (QuoteRequest)rhs;
            }
            catch (System.InvalidCastException)
            {
            }

            if (that != null)
            {
                if (this.feedID != that.feedID) return false;
                if (this.marketID != that.marketID) return false;
                if (this.isBaseSpecified != that.isBaseSpecified) return false;
                // Strings compare by value through string's operators, and null matches only null.
                if (this.quoteReqID != that.quoteReqID && (this.quoteReqID == null || !this.quoteReqID.Equals(that.quoteReqID))) return false;
                if (this.mdStreamID != that.mdStreamID && (this.mdStreamID == null || !this.mdStreamID.Equals(that.mdStreamID))) return false;
                // amount is compared with MFFloat's != operator, not with Equals as the strings
                // are.
                if (this.amount != that.amount) return false;
                if (this.side != that.side) return false;
                if (this.settlDate != that.settlDate) return false;
                if (this.timeApiClient != that.timeApiClient) return false;
                if (this.timeApiServer != that.timeApiServer) return false;
                if (this.timeHandler != that.timeHandler) return false;
                if (this.detail != that.detail && (this.detail == null || !this.detail.Equals(that.detail))) return false;
                return true;
            }
            return false;
        } // end Equals() 

        public override int GetHashCode()
        {
            int result = 0;
            result = 5 * result + feedID;
            result = 5 * result + marketID;
            // The bool enters as 0 or 1, side as a byte, and each long through its low 32 bits;
            // e.g. feedID 1, marketID 2 and isBaseSpecified true give (5*1+2)*5+1 = 36 at this
            // step.
            result = 5 * result + (isBaseSpecified ? 1 : 0);
            if (quoteReqID != null) result = 5 * result + quoteReqID.GetHashCode();
            if (mdStreamID != null) result = 5 * result + mdStreamID.GetHashCode();
            result = 5 * result + amount.GetHashCode();
            result = 5 * result + (byte)side;
            result = 5 * result + (int)settlDate;
            result = 5 * result + (int)timeApiClient;
            result = 5 * result + (int)timeApiServer;
            result = 5 * result + (int)timeHandler;
            if (detail != null) result = 5 * result + detail.GetHashCode();
            return result;
        } // end GetHashCode() 

        public void deserialize(ProtoByteBuffer buffer)
        {
            feedID = buffer.getInt();
            marketID = buffer.getInt();
            // The flag is one byte: it is written as 0 or 1, and any non-zero byte reads back as
            // true.
            isBaseSpecified = buffer.getBoolean();
            quoteReqID = buffer.getString();
            mdStreamID = buffer.getString();
            // amount travels as a big-endian long; long.MinValue marks an unset amount and comes
            // back as MFFloat.NULL.
            amount = buffer.getMFFloat();
            // side is a signed byte. A value that Enum.IsDefined rejects for Side becomes -1, so
            // an unknown side arrives as -1 rather than as the raw byte.
            sbyte _side = buffer.getByte();
            side = (Side)(System.Enum.IsDefined(typeof(Side), _side)
                         ? _side : -1);
            settlDate = buffer.getLong();
            timeApiClient = buffer.getLong();
            timeApiServer = buffer.getLong();
            timeHandler = buffer.getLong();
            // The body is 62 bytes plus the UTF-8 bytes of the three non-null strings. A read past
            // the limit throws, leaving the fields read so far overwritten.
            detail = buffer.getString();
        } // end deserialize() 

        public void serialize(ProtoByteBuffer buffer)
        {
            buffer.putInt(feedID);
            buffer.putInt(marketID);
            buffer.putBoolean(isBaseSpecified);
            buffer.putString(quoteReqID);
            buffer.putString(mdStreamID);
            buffer.putMFFloat(amount);
            // side goes out as one signed byte, the width deserialize reads back.
            buffer.putByte((sbyte)side);
            buffer.putLong(settlDate);
            buffer.putLong(timeApiClient);
            buffer.putLong(timeApiServer);
            buffer.putLong(timeHandler);
            buffer.putString(detail);
        } // end serialize() 

        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            TextWriter wr = new TextWriter(sb, true, 0);
            wr.write_raw("<QuoteRequest ");
            dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        } // end ToString() 

        public void dump(TextWriter wr)
        {
            TextWriter.State state = wr.push("(", true);
            wr.newfield();
            wr.write_raw("feedID=");
            wr.write(feedID);
            wr.newfield();
            wr.write_raw("marketID=");
            wr.write(marketID);
            wr.newfield();
            wr.write_raw("isBaseSpecified=");
            wr.write(isBaseSpecified);
            wr.newfield();
            wr.write_raw("quoteReqID=");
            wr.write(quoteReqID);
            wr.newfield();
            wr.write_raw("mdStreamID=");
            wr.write(mdStreamID);
            wr.newfield();
            wr.write_raw("amount=");
            // A null amount prints as "null"; any other value uses MFFloat.ToString.
            if (amount != null)
                wr.write_raw(amount.ToString());
            else wr.write_raw("null");
            wr.newfield();
            wr.write_raw("side=");
            // side prints by enum name; the -1 that deserialize stores for unknown bytes has no
            // name and prints as its number.
            wr.write_raw(side.ToString());
            wr.newfield();
            wr.write_raw("settlDate=");
            wr.write(settlDate);
            wr.newfield();
            wr.write_raw("timeApiClient=");
            wr.write(timeApiClient);
            wr.newfield();
            wr.write_raw("timeApiServer=");
            wr.write(timeApiServer);
            wr.newfield();
            wr.write_raw("timeHandler=");
            wr.write(timeHandler);
            wr.newfield();
            wr.write_raw("detail=");
            wr.write(detail);
            wr.pop(")", state);
        } // end dump() 
    } // end class QuoteRequest 
} // end namespace com.norlelix.api
