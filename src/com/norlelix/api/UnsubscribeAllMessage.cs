/*
 * A framed message with ID 64005 carrying clSubID, a session ID and a timestamp. serialize clears
 * the buffer and wraps the three fields between initializeMessage and finalizeMessage, while
 * deserialize reads only the three body fields, so whatever those two calls add must be consumed
 * before deserialize runs.
 */
using System;

namespace com.norlelix.api
{
    public sealed class UnsubscribeAllMessage : IMessage
    {
        public string clSubID;
        public int sessionID;
        public long timestamp;


        /// <summary>
        /// getMsgType returns this constant, the same value serialize passes to initializeMessage.
        /// </summary>
        public const ushort ID = 64005;

        public int getMsgType()
        {
            return ID;
        }

        public UnsubscribeAllMessage()
        {
        } // end constructor 

        public UnsubscribeAllMessage(ProtoByteBuffer buffer)
        {
            deserialize(buffer);
        } // end constructor 

        public UnsubscribeAllMessage(string clSubID, int sessionID, long timestamp)
        {
            this.clSubID = clSubID;
            this.sessionID = sessionID;
            this.timestamp = timestamp;
        } // end constructor 

        public override bool Equals(object rhs)
        {
            if (this == rhs) return true;
            UnsubscribeAllMessage that = null;
            try
            {
                that = (UnsubscribeAllMessage)rhs;
            }
            catch (System.InvalidCastException)
            {
            }

            if (that != null)
            {
                // Strings compare as in TradeLimit.Equals: two nulls match, null against non-null
                // does not.
                if (this.clSubID != that.clSubID && (this.clSubID == null || !this.clSubID.Equals(that.clSubID))) return false;
                if (this.sessionID != that.sessionID) return false;
                if (this.timestamp != that.timestamp) return false;
                return true;
            }
            return false;
        } // end Equals() 

        /// <summary>
        /// The timestamp is cast to int, which keeps its low 32 bits, so timestamps 1 and
        /// 4294967297 add the same amount. Example: clSubID null, sessionID 3 and timestamp 1 give
        /// 3 and then 16.
        /// </summary>
        public override int GetHashCode()
        {
            int result = 0;
            if (clSubID != null) result = 5 * result + clSubID.GetHashCode();
            result = 5 * result + sessionID;
            result = 5 * result + (int)timestamp;
            return result;
        } // end GetHashCode() 

        public void deserialize(ProtoByteBuffer buffer)
        {
            clSubID = buffer.getString();
            sessionID = buffer.getInt();
            timestamp = buffer.getLong();
        } // end deserialize() 

        public void serialize(ProtoByteBuffer buffer)
        {
            // Clearing first leaves only this message in the buffer; anything written to it before
            // is lost.
            buffer.clear();
            buffer.initializeMessage(ID);
            buffer.putString(clSubID);
            buffer.putInt(sessionID);
            buffer.putLong(timestamp);
            buffer.finalizeMessage();
        } // end serialize() 

        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            TextWriter wr = new TextWriter(sb, true, 0);
            wr.write_raw("<UnsubscribeAllMessage ");
            dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        } // end ToString() 

        public void dump(TextWriter wr)
        {
            TextWriter.State state = wr.push("(", true);
            wr.newfield();
            wr.write_raw("clSubID=");
            wr.write(clSubID);
            wr.newfield();
            wr.write_raw("sessionID=");
            wr.write(sessionID);
            wr.newfield();
            wr.write_raw("timestamp=");
            wr.write(timestamp);
            wr.pop(")", state);
        } // end dump() 
    } // end class UnsubscribeAllMessage 
} // end namespace com.norlelix.api
