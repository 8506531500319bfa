/*
 * Frames an EventReport as a protocol message with type ID 61638, with an int sequence id in front
 * of it. Equality, hashing and dumping combine that id with the nested report's own methods.
 */
using System;

namespace com.norlelix.api
{
    public sealed class EventReportMessage : IMessage
    {
        public int sequenceID;
        public EventReport contents;


        public const ushort ID = 61638;

        public int getMsgType()
        {
            return ID;
        }

        public EventReportMessage()
        {
        } // end constructor 

        /// <summary>
        /// Reads only the body, so the buffer must already be past the header that
        /// initializeMessage writes.
        /// </summary>
        public EventReportMessage(ProtoByteBuffer buffer)
        {
            deserialize(buffer);
        } // end constructor 

        public EventReportMessage(int sequenceID, EventReport contents)
        {
            this.sequenceID = sequenceID;
            this.contents = contents;
        } // end constructor 

        public override bool Equals(object rhs)
        {
            if (this == rhs) return true;
            EventReportMessage that = null;
            try
            {
                that = (EventReportMessage)rhs;
            }
            catch (System.InvalidCastException)
            {
            }

            if (that != null)
            {
                if (this.sequenceID != that.sequenceID) return false;
                // Contents match when they are the same reference, including both null, or when
                // contents.Equals returns true.
                if ((object)this.contents != (object)that.contents && (this.contents == null || !this.contents.Equals(that.contents))) return false;
                return true;
            }
            return false;
        } // end Equals() 

        public override int GetHashCode()
        {
            int result = 0;
            // With sequenceID 3 and null contents the hash is 3; with contents hashing to h it is
            // 15 + h.
            result = 5 * result + sequenceID;
            if (contents != null) result = 5 * result + contents.GetHashCode();
            return result;
        } // end GetHashCode() 

        public void deserialize(ProtoByteBuffer buffer)
        {
            // The sequence id is read before the report, matching the order in which serialize
            // writes them.
            sequenceID = buffer.getInt();
            contents = new EventReport();
            contents.deserialize(buffer); // calls nested message's deserialize after constructing it 
        } // end deserialize() 

        public void serialize(ProtoByteBuffer buffer)
        {
            buffer.clear();
            buffer.initializeMessage(ID);
            buffer.putInt(sequenceID);
            if (contents != null)
                contents.serialize(buffer);
            else new EventReport().serialize(buffer);
            buffer.finalizeMessage();
        } // end serialize() 

        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            TextWriter wr = new TextWriter(sb, true, 0);
            wr.write_raw("<EventReportMessage ");
            dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        } // end ToString() 

        public void dump(TextWriter wr)
        {
            TextWriter.State state = wr.push("(", false);
            wr.newfield();
            wr.write_raw("sequenceID=");
            wr.write(sequenceID);
            wr.newfield();
            wr.write_raw("contents=");
            // Null contents print as "contents=" with nothing after it.
            if (contents != null) contents.dump(wr);
            wr.pop(")", state);
        } // end dump() 
    } // end class EventReportMessage 
} // end namespace com.norlelix.api
