/*
 * Frames a DropCopy record as a standalone message with ID, adding a user number and an original
 * feed sequence number. Unlike CancelAllOrderMessage, the nested record comes first on the wire
 * and the two ints follow it; serialize and deserialize must keep that same order. serialize wraps
 * the fields between clear/initializeMessage and finalizeMessage, while deserialize reads only the
 * body. Equals and GetHashCode compare all three fields by value.
 */
namespace com.norlelix.api {
    using System;
    using System.IO;
    using System.Text;
    public sealed class DropCopyMessage: IMessage {
        public const ushort ID = 0xF0E2;
        public DropCopy contents;
        public int userID;
        public int origFeedSequenceID;
        public int getMsgType() {
            return ID;
        }
        public DropCopyMessage() {
        }
        
        public DropCopyMessage(ProtoByteBuffer buffer) {
            deserialize(buffer);
        }
        public DropCopyMessage(DropCopy contents, int userID, int origFeedSequenceID) {
            this.contents = contents;
            this.userID = userID;
            this.origFeedSequenceID = origFeedSequenceID;
        }
        public override bool Equals(object rhs) {
            if (this == rhs) {
                return true;
            }
            try {
                DropCopyMessage r = (DropCopyMessage)rhs;
                if (r == null) { return false; }
                // Same or both-null contents pass; otherwise DropCopy.Equals decides, and a null
                // on this side fails.
                if (contents != r.contents) {
                    if (contents == null || !contents.Equals(r.contents)) { return false; }
                }
                if (userID != r.userID) { return false; }
                if (origFeedSequenceID != r.origFeedSequenceID) { return false; }
                return true;
            } catch (InvalidCastException ) { }
            return false;
        }
        /// <summary>
        /// Example: contents null, userID 2 and origFeedSequenceID 9 give 2 and then 19.
        /// </summary>
        public override int GetHashCode() {
            int result = 0;
            if (contents != null) result = 5 * result + contents.GetHashCode();
            result = 5 * result + userID;
            result = 5 * result + origFeedSequenceID;
            return result;
        }
        /// <summary>
        /// Creates a new DropCopy on every read, so a decoded message always has non-null contents,
        /// even when the sender had none.
        /// </summary>
        public void deserialize(ProtoByteBuffer buffer) {
            this.contents = new DropCopy();
            this.contents.deserialize(buffer);
            this.userID = buffer.getInt();
            this.origFeedSequenceID = buffer.getInt();
        }
        public void serialize(ProtoByteBuffer buffer) {
            buffer.clear();
            buffer.initializeMessage(ID);
            // Stands in a default DropCopy for null so the byte layout stays complete.
            if (this.contents == null) {
                new DropCopy().serialize(buffer);
            } else {
                this.contents.serialize(buffer);
            }
            // These two ints must follow the nested record, because deserialize reads them only
            // after DropCopy has consumed its fields.
            buffer.putInt(this.userID);
            buffer.putInt(this.origFeedSequenceID);
            buffer.finalizeMessage();
        }        
        public override String ToString() {
            StringBuilder sb = new StringBuilder();
            TextWriter tw = new TextWriter(sb, true, 0);
            tw.write_raw("<DropCopyMessage ");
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
            wr.write_raw("contents=");
            if (this.contents != null) {
                this.contents.dump(wr);
            }
            wr.newfield();
            wr.write_raw("userID=");
            wr.write(this.userID);
            wr.newfield();
            wr.write_raw("origFeedSequenceID=");
            wr.write(this.origFeedSequenceID);            
            wr.pop(")", state);
        }        
    }
}
