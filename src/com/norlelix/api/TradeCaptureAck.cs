/*
 * Holds ten fields (three ints, three strings, three longs and a TradeStatus) and writes and reads
 * them in one fixed order on a ProtoByteBuffer, with no header of its own; getMsgType returns -1.
 * Equals and GetHashCode cover every field. ToString prints all the fields on one line through
 * TextWriter.
 */
using System;

namespace com.norlelix.api
{
    public sealed class TradeCaptureAck : IMessage
    {
        public int sequenceID;
        public int feedID;
        public int marketID;
        public string execID;
        public TradeStatus status;
        public string text;
        public long timeHandler;
        public long timeApiServer;
        public long timeApiClient;
        public string detail;


        public int getMsgType()
        {
            return -1;
        }

        /// <summary>
        /// Only status gets a non-default start value, REJECTED. The numbers start at 0 and the
        /// strings at null.
        /// </summary>
        public TradeCaptureAck()
        {
            status = TradeStatus.REJECTED;
        } // end constructor 

        public TradeCaptureAck(ProtoByteBuffer buffer)
        {
            deserialize(buffer);
        } // end constructor 

        public TradeCaptureAck(int sequenceID, int feedID, int marketID, string execID, TradeStatus status, string text, long timeHandler, long timeApiServer, long timeApiClient, string detail)
        {
            this.sequenceID = sequenceID;
            this.feedID = feedID;
            this.marketID = marketID;
            this.execID = execID;
            this.status = status;
            this.text = text;
            this.timeHandler = timeHandler;
            this.timeApiServer = timeApiServer;
            this.timeApiClient = timeApiClient;
            this.detail = detail;
        } // end constructor 

        public override bool Equals(object rhs)
        {
            // rhs is typed object, so == compares references here, and the same instance returns
            // true at once.
            if (this == rhs) return true;
            TradeCaptureAck that = null;
            try
            {
                // A null rhs casts to null, and another type throws InvalidCastException, which is
                // caught; both leave that null, so the method returns false.
                that = (TradeCaptureAck)rhs;
            }
            catch (System.InvalidCastException)
            {
            }

            if (that != null)
            {
                if (this.sequenceID != that.sequenceID) return false;
                if (this.feedID != that.feedID) return false;
                if (this.marketID != that.marketID) return false;
                // Each string matches when both sides are the same reference, including two nulls.
                // A null here against a value fails, and two values compare with string.Equals.
                if (this.execID != that.execID && (this.execID == null || !this.execID.Equals(that.execID))) return false;
                if (this.status != that.status) return false;
                if (this.text != that.text && (this.text == null || !this.text.Equals(that.text))) return false;
                if (this.timeHandler != that.timeHandler) return false;
                if (this.timeApiServer != that.timeApiServer) return false;
                if (this.timeApiClient != that.timeApiClient) return false;
                if (this.detail != that.detail && (this.detail == null || !this.detail.Equals(that.detail))) return false;
                return true;
            }
            return false;
        } // end Equals() 

        public override int GetHashCode()
        {
            // Folds fields as result = 5*result + value, skipping null strings and keeping the low
            // 32 bits of longs. Example: sequenceID 1, feedID 2 and marketID 3 give 1, 7, then 38,
            // before execID's hash is added when it is non-null.
            int result = 0;
            result = 5 * result + sequenceID;
            result = 5 * result + feedID;
            result = 5 * result + marketID;
            if (execID != null) result = 5 * result + execID.GetHashCode();
            result = 5 * result + (byte)status;
            if (text != null) result = 5 * result + text.GetHashCode();
            result = 5 * result + (int)timeHandler;
            result = 5 * result + (int)timeApiServer;
            result = 5 * result + (int)timeApiClient;
            if (detail != null) result = 5 * result + detail.GetHashCode();
            return result;
        } // end GetHashCode() 

        public void deserialize(ProtoByteBuffer buffer)
        {
            sequenceID = buffer.getInt();
            feedID = buffer.getInt();
            marketID = buffer.getInt();
            execID = buffer.getString();
            // status arrives as one signed byte, and a value that is not a defined TradeStatus
            // becomes -1.
            sbyte _status = buffer.getByte();
            status = (TradeStatus)(System.Enum.IsDefined(typeof(TradeStatus), _status)
                         ? _status : -1);
            text = buffer.getString();
            timeHandler = buffer.getLong();
            timeApiServer = buffer.getLong();
            timeApiClient = buffer.getLong();
            detail = buffer.getString();
        } // end deserialize() 

        public void serialize(ProtoByteBuffer buffer)
        {
            // The field order here must match deserialize exactly, since nothing in the bytes
            // marks where one field ends and the next begins.
            buffer.putInt(sequenceID);
            buffer.putInt(feedID);
            buffer.putInt(marketID);
            buffer.putString(execID);
            buffer.putByte((sbyte)status);
            buffer.putString(text);
            buffer.putLong(timeHandler);
            buffer.putLong(timeApiServer);
            buffer.putLong(timeApiClient);
            buffer.putString(detail);
        } // end serialize() 

        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            TextWriter wr = new TextWriter(sb, true, 0);
            wr.write_raw("<TradeCaptureAck ");
            dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        } // end ToString() 

        public void dump(TextWriter wr)
        {
            // push resets the comma state so that the first field gets no leading comma, and the
            // closing pop restores it. Each write call infers its type from the argument, and a
            // null string prints as null.
            TextWriter.State state = wr.push("(", true);
            wr.newfield();
            wr.write_raw("sequenceID=");
            wr.write(sequenceID);
            wr.newfield();
            wr.write_raw("feedID=");
            wr.write(feedID);
            wr.newfield();
            wr.write_raw("marketID=");
            wr.write(marketID);
            wr.newfield();
            wr.write_raw("execID=");
            wr.write(execID);
            wr.newfield();
            wr.write_raw("status=");
            wr.write_raw(status.ToString());
            wr.newfield();
            wr.write_raw("text=");
            wr.write(text);
            wr.newfield();
            wr.write_raw("timeHandler=");
            wr.write(timeHandler);
            wr.newfield();
            wr.write_raw("timeApiServer=");
            wr.write(timeApiServer);
            wr.newfield();
            wr.write_raw("timeApiClient=");
            wr.write(timeApiClient);
            wr.newfield();
            wr.write_raw("detail=");
            wr.write(detail);
            wr.pop(")", state);
        } // end dump() 
    } // end class TradeCaptureAck 
} // end namespace com.norlelix.api
