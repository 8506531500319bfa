/*
 * Pairs a user ID with a sequence ID as an unframed record of two ints, with getMsgType -1, and
 * provides field-wise equality, hashing and text output.
 */
using System;
using System.Text;

namespace com.norlelix.api {
public sealed class UserSequenceID : IMessage {
    public int userID;
    public int sequenceID;

    public int getMsgType() {
        return -1;
    }

    public UserSequenceID() {
    }

    public UserSequenceID(ProtoByteBuffer buffer) {
        deserialize(buffer);
    }

    public UserSequenceID(int userID, int sequenceID) {
        this.userID = userID;
        this.sequenceID = sequenceID;
    }

    public override bool Equals(object rhs) {
        if (this == rhs) {
            return true;
        }
        UserSequenceID rhs_ = null;
        try {
            rhs_ = (UserSequenceID) rhs;
        } catch (InvalidCastException) {
        }

        // Equal only when both ints match; a null or other-typed rhs gives false.
        if (rhs_ != null) {
            if (userID != rhs_.userID) {
                return false;
            }
            if (sequenceID != rhs_.sequenceID) {
                return false;
            }
            return true;
        }
        return false;
    }

    public override int GetHashCode() {
        int ret = 0;
        // Example: userID 3 and sequenceID 4 give 3 and then 5 * 3 + 4 = 19; swapped, 4 and 3 give
        // 23, so order matters.
        ret = 5 * ret + userID;
        ret = 5 * ret + sequenceID;

        return ret;
    }

    // Deserializers
    public void deserialize(ProtoByteBuffer buffer) {
        userID = buffer.getInt();
        sequenceID = buffer.getInt();
    }

    /// <summary>
    /// Writes userID then sequenceID with no header, the order deserialize reads them back.
    /// </summary>
    public void serialize(ProtoByteBuffer buffer) {
        buffer.putInt(userID);
        buffer.putInt(sequenceID);
    }

    public override string ToString() {
        StringBuilder ret_ = new StringBuilder();
        TextWriter wr = new TextWriter(ret_, true);

        wr.write_raw("<UserSequenceID ");
        dump(wr);
        wr.write_raw(">");

        return ret_.ToString();
    }

    public void dump(TextWriter wr) {
        TextWriter.State state = wr.push("(", true);

        wr.newfield();
        wr.write_raw("userID=");
        wr.write<int>(userID);

        wr.newfield();
        wr.write_raw("sequenceID=");
        wr.write<int>(sequenceID);

        wr.pop(")", state);
    }
}
}
