/*
 * Wraps one RejectOrder body in a framed message whose type ID is 61969. serialize clears the
 * buffer, opens a message with that ID, writes the body and closes the message, while deserialize
 * hands the buffer straight to a fresh RejectOrder. Equality and hashing depend only on the
 * wrapped body, and ToString prints it as "<RejectOrderMessage (contents=...)>".
 */
using System;

namespace com.norlelix.api {
public sealed class RejectOrderMessage : IMessage {
    public RejectOrder contents;

    public const System.UInt16  ID = 61969;
    public int getMsgType() {return ID; }

    /**
     * Default no-argument constructor.
     */
    public RejectOrderMessage() {}

    /**
     * Create an instance, and populate from the buffer.
     */
    public RejectOrderMessage(ProtoByteBuffer buffer) {
        deserialize(buffer);
    }

    /**
     * Field-by-field constructor.
     */
    public RejectOrderMessage(RejectOrder contents) {
        this.contents = contents;
    }

    /**
     * Checks for equality between fields.
     */
    public override bool Equals(object rhs) {
        if (ReferenceEquals(this, rhs))
            return true;
        RejectOrderMessage o = null;
        // A null rhs casts to null, and an object of another type throws InvalidCastException,
        // which is caught; either way o stays null and the method returns false.
        try {o = (RejectOrderMessage) rhs;}
        catch(InvalidCastException) {/* ignore */}

        if (o != null) {
            // The same body instance, including two nulls, counts as equal; a null body here
            // against a non-null one fails, and otherwise the bodies' own Equals decides.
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
        if (contents != null) result = 5*result + contents.GetHashCode();
        return result;
    }

    /**
     * Deserializes from the byte-buffer. Clears out any existing values.
     */
    public void deserialize(ProtoByteBuffer buffer) {
        contents = new RejectOrder();
        contents.deserialize(buffer);
    }

    /**
     * Serializes into the byte-buffer.
     */
    public void serialize(ProtoByteBuffer buffer) {
        buffer.clear();
        buffer.initializeMessage(ID);
        // A null body is written as a default RejectOrder, so the framed message carries a body
        // even when none was set.
        if (contents == null) new RejectOrder().serialize(buffer);
        else contents.serialize(buffer);
        buffer.finalizeMessage();
    }

    public override string ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        TextWriter wr = new TextWriter(sb, true, 0);
        wr.write_raw("<RejectOrderMessage ");
        dump(wr);
        wr.write_raw(">");
        return sb.ToString();
    }

    public void dump(TextWriter wr) {
        TextWriter.State __tw_compoundstate = wr.push("(", false);
        wr.newfield();
        wr.write_raw("contents=");
        if (contents != null) contents.dump(wr);
        wr.pop(")", __tw_compoundstate);
    }
}
}
