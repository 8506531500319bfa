/*
 * Wraps an OrderCancelRejected body with a userID and frames it as one complete message of type ID
 * on a ProtoByteBuffer. serialize resets the buffer, writes the six-byte header and then userID
 * and the nested body, and back-patches the length last. deserialize expects the header already
 * consumed, as readMessageHeader leaves it, and reads userID and then the nested fields.
 */
using System;

namespace com.norlelix.api {
public sealed class OrderCancelRejectedMessage : IMessage {
    public int              userID;
    public OrderCancelRejected contents;

    /// <summary>
    /// The value getMsgType reports and initializeMessage writes as the unsigned 16-bit type in the
    /// header.
    /// </summary>
    public const System.UInt16  ID = 61668;
    public int getMsgType() {return ID; }

    /**
     * Default no-argument constructor.
     */
    public OrderCancelRejectedMessage() {}

    /**
     * Create an instance, and populate from the buffer.
     */
    public OrderCancelRejectedMessage(ProtoByteBuffer buffer) {
        deserialize(buffer);
    }

    /**
     * Field-by-field constructor.
     */
    public OrderCancelRejectedMessage(int userID,
                                      OrderCancelRejected contents)
    {
        this.userID = userID;
        this.contents = contents;
    }

    /**
     * Checks for equality between fields.
     */
    public override bool Equals(object rhs) {
        if (ReferenceEquals(this, rhs))
            return true;
        OrderCancelRejectedMessage o = null;
        try {o = (OrderCancelRejectedMessage) rhs;}
        catch(InvalidCastException) {/* ignore */}

        if (o != null) {
            if (userID != o.userID)
                return false;
            // ReferenceEquals covers the same object and the both-null case; otherwise a null
            // contents fails, and a non-null one defers to OrderCancelRejected.Equals.
            if (!ReferenceEquals(contents, o.contents) && (contents == null || !contents.Equals(o.contents)))
                return false;
            return true;
        }
        return false;
    }

    /**
     * Calculates a hashcode based on fields.
     */
    public override int GetHashCode() {
        int result = 0;
        result = 5*result + userID;
        if (contents != null) result = 5*result + contents.GetHashCode();
        return result;
    }

    /**
     * Deserializes from the byte-buffer. Clears out any existing values.
     */
    public void deserialize(ProtoByteBuffer buffer) {
        userID = buffer.getInt();
        // A fresh instance is built on each read, so an OrderCancelRejected held from an earlier
        // read is left untouched.
        contents = new OrderCancelRejected();
        contents.deserialize(buffer);
    }

    /**
     * Serializes into the byte-buffer.
     */
    public void serialize(ProtoByteBuffer buffer) {
        // clear drops anything already in the buffer and starts this message at position 0.
        // finalizeMessage later stores only the body length: e.g. userID's 4 bytes plus 20 bytes
        // of contents gives 24, and the 6 header bytes are not counted.
        buffer.clear();
        buffer.initializeMessage(ID);
        buffer.putInt(userID);
        // A null contents still writes a default OrderCancelRejected, so the body always holds the
        // nested fields and a reader gets an instance, not null.
        if (contents == null) new OrderCancelRejected().serialize(buffer);
        else contents.serialize(buffer);
        buffer.finalizeMessage();
    }

    public override string ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        TextWriter wr = new TextWriter(sb, true, 0);
        wr.write_raw("<OrderCancelRejectedMessage ");
        dump(wr);
        wr.write_raw(">");
        return sb.ToString();
    }

    public void dump(TextWriter wr) {
        TextWriter.State __tw_compoundstate = wr.push("(", false);
        wr.newfield();
        wr.write_raw("userID=");
        wr.write<int>(userID);
        wr.newfield();
        wr.write_raw("contents=");
        // A null contents prints nothing after "contents=".
        if (contents != null) contents.dump(wr);
        wr.pop(")", __tw_compoundstate);
    }
}
}
