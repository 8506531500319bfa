/*
 * Frames an OrderRejected together with a userID as one whole message of type ID in a
 * ProtoByteBuffer. On output the buffer is cleared and a header with a zero length and the type is
 * written. userID and the nested body follow, and the real body length is patched into the header
 * last. On input the position must already sit at the body past the header, as readMessageHeader
 * leaves it.
 */
using System;

namespace com.norlelix.api
{
    public sealed class OrderRejectedMessage : IMessage
    {
        public int userID;
        public OrderRejected contents;


        /// <summary>
        /// Returned by getMsgType and stamped into the header by initializeMessage as an unsigned
        /// 16-bit type.
        /// </summary>
        public const ushort ID = 61671;

        public int getMsgType()
        {
            return ID;
        }

        public OrderRejectedMessage()
        {
        } // end constructor 

        public OrderRejectedMessage(ProtoByteBuffer buffer)
        {
            deserialize(buffer);
        } // end constructor 

        public OrderRejectedMessage(int userID, OrderRejected contents)
        {
            this.userID = userID;
            this.contents = contents;
        } // end constructor 

        public override bool Equals(object rhs)
        {
            // The == here compares references. A null or wrongly typed rhs leaves that null,
            // because the InvalidCastException is caught, and the method returns false.
            if (this == rhs) return true;
            OrderRejectedMessage that = null;
            try
            {
                that = (OrderRejectedMessage)rhs;
            }
            catch (System.InvalidCastException)
            {
            }

            if (that != null)
            {
                if (this.userID != that.userID) return false;
                // Two null contents, or the same object, match; otherwise OrderRejected.Equals
                // decides, and a null on this side fails.
                if ((object)this.contents != (object)that.contents && (this.contents == null || !this.contents.Equals(that.contents))) return false;
                return true;
            }
            return false;
        } // end Equals() 

        public override int GetHashCode()
        {
            int result = 0;
            result = 5 * result + userID;
            // A null contents adds no term, so userID 3 with null contents hashes to 3.
            if (contents != null) result = 5 * result + contents.GetHashCode();
            return result;
        } // end GetHashCode() 

        public void deserialize(ProtoByteBuffer buffer)
        {
            userID = buffer.getInt();
            contents = new OrderRejected();
            contents.deserialize(buffer); // calls nested message's deserialize after constructing it 
        } // end deserialize() 

        public void serialize(ProtoByteBuffer buffer)
        {
            // clear discards any bytes already in the buffer. The length that finalizeMessage
            // patches in counts only the body: userID's 4 bytes plus the nested fields.
            buffer.clear();
            buffer.initializeMessage(ID);
            buffer.putInt(userID);
            if (contents != null)
                contents.serialize(buffer);
            else new OrderRejected().serialize(buffer);
            buffer.finalizeMessage();
        } // end serialize() 

        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            TextWriter wr = new TextWriter(sb, true, 0);
            wr.write_raw("<OrderRejectedMessage ");
            dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        } // end ToString() 

        public void dump(TextWriter wr)
        {
            TextWriter.State state = wr.push("(", false);
            wr.newfield();
            wr.write_raw("userID=");
            wr.write(userID);
            wr.newfield();
            wr.write_raw("contents=");
            if (contents != null) contents.dump(wr);
            wr.pop(")", state);
        } // end dump() 
    } // end class OrderRejectedMessage 
} // end namespace com.norlelix.api
