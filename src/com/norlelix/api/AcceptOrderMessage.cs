/*
 * Frames a single AcceptOrder as a protocol message with type ID 61970. Equality, hashing,
 * encoding and dumping all defer to the nested AcceptOrder, and this class adds only the header
 * and the handling of a null body.
 */
using System;

namespace com.norlelix.api
{
    public sealed class AcceptOrderMessage : IMessage
    {
        public AcceptOrder contents;


        public const ushort ID = 61970;

        public int getMsgType()
        {
            return ID;
        }

        public AcceptOrderMessage()
        {
        } // end constructor 

        /// <summary>
        /// Reads straight into contents without reading an ID, so the buffer must already be past
        /// whatever initializeMessage writes.
        /// </summary>
        public AcceptOrderMessage(ProtoByteBuffer buffer)
        {
            deserialize(buffer);
        } // end constructor 

        public AcceptOrderMessage(AcceptOrder contents)
        {
            this.contents = contents;
        } // end constructor 

        public override bool Equals(object rhs)
        {
            if (this == rhs) return true;
            AcceptOrderMessage that = null;
            try
            {
                // A wrong type throws InvalidCastException and leaves that null, and a null rhs
                // casts to null, so both end in false.
                that = (AcceptOrderMessage)rhs;
            }
            catch (System.InvalidCastException)
            {
            }

            if (that != null)
            {
                // Contents match when both are the same reference, including both null, or when
                // this.contents.Equals returns true.
                if ((object)this.contents != (object)that.contents && (this.contents == null || !this.contents.Equals(that.contents))) return false;
                return true;
            }
            return false;
        } // end Equals() 

        public override int GetHashCode()
        {
            int result = 0;
            // The hash is the hash of contents, since 5 * 0 + h = h, or 0 when contents is null.
            if (contents != null) result = 5 * result + contents.GetHashCode();
            return result;
        } // end GetHashCode() 

        public void deserialize(ProtoByteBuffer buffer)
        {
            contents = new AcceptOrder();
            contents.deserialize(buffer); // calls nested message's deserialize after constructing it 
        } // end deserialize() 

        public void serialize(ProtoByteBuffer buffer)
        {
            // Clearing first makes each call write exactly one message from the start of the
            // buffer.
            buffer.clear();
            buffer.initializeMessage(ID);
            if (contents != null)
                contents.serialize(buffer);
            else new AcceptOrder().serialize(buffer);
            buffer.finalizeMessage();
        } // end serialize() 

        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            TextWriter wr = new TextWriter(sb, true, 0);
            wr.write_raw("<AcceptOrderMessage ");
            dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        } // end ToString() 

        public void dump(TextWriter wr)
        {
            TextWriter.State state = wr.push("(", false);
            wr.newfield();
            wr.write_raw("contents=");
            // With null contents the dump shows "contents=" with nothing after it.
            if (contents != null) contents.dump(wr);
            wr.pop(")", state);
        } // end dump() 
    } // end class AcceptOrderMessage 
} // end namespace com.norlelix.api
