/*
 * Frames a CancelAllOrder as a standalone message tagged with ID and a user number. serialize
 * calls clear and initializeMessage(ID), writes userID and then the nested record, and ends with
 * finalizeMessage. deserialize reads only userID and the nested fields, not a header. A null
 * contents is written as a default CancelAllOrder, so after a round trip contents is never null.
 */
namespace com.norlelix.api {
    using System;
    using System.IO;
    using System.Text;
    public sealed class CancelAllOrderMessage: IMessage {
        public const ushort ID = 0xF0EB;
        public int userID;
        public CancelAllOrder contents;
        public int getMsgType() {
            return ID;
        }
        public CancelAllOrderMessage() {
        }
        
        public CancelAllOrderMessage(ProtoByteBuffer buffer) {
            deserialize(buffer);
        }
        public CancelAllOrderMessage(int userID, CancelAllOrder contents) {
            this.userID = userID;
            this.contents = contents;
        }
        public override bool Equals(object rhs) {
            if (this == rhs) {
                return true;
            }
            try {
                CancelAllOrderMessage r = (CancelAllOrderMessage)rhs;
                if (r == null) { return false; }
                if (userID != r.userID) { return false; }
                // Reference-equal or both-null contents pass; otherwise the check falls back to
                // CancelAllOrder.Equals, and a null left side fails.
                if (contents != r.contents) {
                    if (contents == null || !contents.Equals(r.contents)) { return false; }
                }
                return true;
            } catch (InvalidCastException ) { }
            return false;
        }
        /// <summary>
        /// With contents null the result is just userID; otherwise it is 5*userID plus the contents
        /// hash.
        /// </summary>
        public override int GetHashCode() {
            int result = 0;
            result = 5 * result + userID;
            if (contents != null) result = 5 * result + contents.GetHashCode();
            return result;
        }
        public void deserialize(ProtoByteBuffer buffer) {
            this.userID = buffer.getInt();
            this.contents = new CancelAllOrder();
            this.contents.deserialize(buffer);
        }
        public void serialize(ProtoByteBuffer buffer) {
            // Fields go between initializeMessage and finalizeMessage, and userID must precede
            // contents to match deserialize.
            buffer.clear();
            buffer.initializeMessage(ID);
            buffer.putInt(this.userID);
            // Writes default fields in place of a null contents so the reader still finds a
            // complete record.
            if (this.contents == null) {
                new CancelAllOrder().serialize(buffer);
            } else {
                this.contents.serialize(buffer);
            }
            buffer.finalizeMessage();
        }        
        public override String ToString() {
            StringBuilder sb = new StringBuilder();
            TextWriter tw = new TextWriter(sb, true, 0);
            tw.write_raw("<CancelAllOrderMessage ");
            dump(tw);            
            tw.write_raw(">");        
            return sb.ToString();
        }        
        /// <summary>
        /// A null contents prints as an empty value after contents=.
        /// </summary>
        public void dump(TextWriter wr) {
            TextWriter.State state = wr.push("(", false);
            wr.newfield();
            wr.write_raw("userID=");
            wr.write(this.userID);
            wr.newfield();
            wr.write_raw("contents=");
            if (this.contents != null) {
                this.contents.dump(wr);
            }            
            wr.pop(")", state);
        }        
    }
}
