/*
 * Wraps one ComplexOrder with a user ID into a complete message tagged with ID 61678. serialize
 * resets the buffer and then runs in a fixed order: header, userID, the order body, then
 * finalizeMessage. deserialize reads only userID and the body, so the caller must have consumed
 * the header first. Equals, GetHashCode and dump each cover userID and then hand off to the nested
 * ComplexOrder's own method.
 */
using System;
using System.Text;
using System.IO;

namespace com.norlelix.api {
    public sealed class ComplexOrderMessage : IMessage {
        /// <summary>
        /// Returned by getMsgType and passed to initializeMessage, so readers can tell this message
        /// from others.
        /// </summary>
        public const ushort ID = 61678;
        public int userID;
        public ComplexOrder contents;

        public ComplexOrderMessage() {
        }

        public ComplexOrderMessage(ProtoByteBuffer buffer) {
            deserialize(buffer);
        }

        public ComplexOrderMessage(int userID, ComplexOrder contents) {
            this.userID = userID;
            this.contents = contents;
        }

        public int getMsgType() {
            return ComplexOrderMessage.ID;
        }

        public override bool Equals(object rhs) {
            if (System.Object.ReferenceEquals(this, rhs)) {
                return true;
            }

            ComplexOrderMessage temp = null;
            try {
                // Null input and other types both leave temp null, which returns false.
                temp = (ComplexOrderMessage) rhs;
            } catch (InvalidCastException) {
                // field is not compatible, so what is passed is not equal
            }

            if (temp != null) {
                if (userID != temp.userID) {
                    return false;
                }
                // Two null contents count as equal; otherwise the check uses ComplexOrder.Equals,
                // which compares every order field.
                if (contents != temp.contents && (contents == null || !contents.Equals(temp.contents))) {
                    return false;
                }
                
                return true;
            }
            return false;
        }

        public override int GetHashCode() {
            int hash = 0;

            // Starting from 0, userID 3 with a contents hash of 7 gives 5 * 3 + 7 = 22.
            hash = 5 * hash + userID;
            if (contents != null) {
                hash = 5 * hash + contents.GetHashCode();
            }
            
            return hash;
        }

        /// <summary>
        /// Expects the buffer to be positioned at userID; contents is always non-null afterward.
        /// </summary>
        public void deserialize(ProtoByteBuffer buffer) {
            userID = buffer.getInt();
            contents = new ComplexOrder();
            contents.deserialize(buffer);
        }

        public void serialize(ProtoByteBuffer buffer) {
            // Discards anything already in the buffer, so each call produces exactly one message.
            buffer.clear();
            buffer.initializeMessage(ID);
            buffer.putInt(userID);
            if (contents == null) {
                // A default order is written so that the body layout stays complete; a reader gets
                // a non-null ComplexOrder back, not null.
                new ComplexOrder().serialize(buffer);
            } else {
                contents.serialize(buffer);
            }
            buffer.finalizeMessage();
        }

        public override string ToString() {
            StringBuilder sb = new StringBuilder();
            TextWriter writer = new TextWriter(sb, true, 0);
            writer.write_raw("<ComplexOrderMessage ");
            dump(writer);
            writer.write_raw(">");
            return sb.ToString();
        }

        public void dump(TextWriter wr) {
            {
                TextWriter.State _g = wr.push("(", false);
                {
                    
                    wr.newfield();
                    wr.write_raw("userID=");
                    wr.write(userID);
                    
                    wr.newfield();
                    wr.write_raw("contents=");
                    // Null contents prints nothing after "contents=".
                    if (contents != null) {
                        contents.dump(wr);
                    }
                }
                wr.pop(")", _g);
            }
        }
    }
}
