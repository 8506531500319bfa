/*
 * Frames a connection result as a protocol message with type ID 64016, made of a result code, a
 * text, a session id and a user type. The two enums travel as single signed bytes around a string
 * and an int. Deserialize maps any byte that names no enum member to -1 rather than keeping it.
 */
using System;

namespace com.norlelix.api {
public sealed class ConnectResponseMessage : IMessage {
    public ConnectionResponse connectionResponse;
    public string             text;
    public int             sessionID;
    public UserType            userType;

    public const System.UInt16  ID = 64016;
    public int getMsgType() {return ID; }

    /**
     * Default no-argument constructor.
     */
    public ConnectResponseMessage() {
        // A new instance starts with SUCCESS and INTERNAL, while text stays null and sessionID
        // stays 0.
        this.connectionResponse = ConnectionResponse.SUCCESS;
        this.userType = UserType.INTERNAL;
    }

    /**
     * Create an instance, and populate from the buffer.
     */
    public ConnectResponseMessage(ProtoByteBuffer buffer) {
        deserialize(buffer);
    }

    /**
     * Field-by-field constructor.
     */
    public ConnectResponseMessage(ConnectionResponse connectionResponse,
                                  string text,
                                  int sessionID,
                                  UserType userType)
    {
        this.connectionResponse = connectionResponse;
        this.text = text;
        this.sessionID = sessionID;
        this.userType = userType;
    }

    /**
     * Checks for equality between fields.
     */
    public override bool Equals(object rhs) {
        if (ReferenceEquals(this, rhs))
            return true;
        ConnectResponseMessage o = null;
        // A failed cast or a null rhs leaves o null, so Equals returns false.
        try {o = (ConnectResponseMessage) rhs;}
        catch(InvalidCastException) {/* ignore */}

        if (o != null) {
            if (connectionResponse != o.connectionResponse)
                return false;
            // Texts compare by value, and a null text matches only another null.
            if (text != o.text && (text == null || !text.Equals(o.text)))
                return false;
            if (sessionID != o.sessionID)
                return false;
            if (userType != o.userType)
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
        // Example with null text, sessionID 7 and both enums at byte value 0: the result is 0,
        // then 5 * 0 + 7 = 7, then 5 * 7 + 0 = 35.
        result = 5*result + (byte)connectionResponse;
        if (text != null)
            result = 5*result + text.GetHashCode();
        result = 5*result + sessionID;
        result = 5*result + (byte)userType;
        return result;
    }

    /**
     * Deserializes from the byte-buffer. Clears out any existing values.
     */
    public void deserialize(ProtoByteBuffer buffer) {
        // Fields are read in the order serialize writes them: a byte, a string, an int and a byte.
        sbyte tmp_connectionResponse = buffer.getByte();
        this.connectionResponse = (ConnectionResponse) (System.Enum.IsDefined(typeof(ConnectionResponse), tmp_connectionResponse) ? tmp_connectionResponse : -1);
        text = buffer.getString();
        sessionID = buffer.getInt();
        sbyte tmp_userType = buffer.getByte();
        this.userType = (UserType) (System.Enum.IsDefined(typeof(UserType), tmp_userType) ? tmp_userType : -1);
    }

    /**
     * Serializes into the byte-buffer.
     */
    public void serialize(ProtoByteBuffer buffer) {
        // Clearing the buffer and writing the header first makes each call produce one complete
        // message from the start of the buffer.
        buffer.clear();
        buffer.initializeMessage(ID);
        buffer.putByte((sbyte) this.connectionResponse);
        buffer.putString(text);
        buffer.putInt(sessionID);
        buffer.putByte((sbyte) this.userType);
        buffer.finalizeMessage();
    }

    public override string ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        TextWriter wr = new TextWriter(sb, true, 0);
        wr.write_raw("<ConnectResponseMessage ");
        dump(wr);
        wr.write_raw(">");
        return sb.ToString();
    }

    public void dump(TextWriter wr) {
        TextWriter.State __tw_compoundstate = wr.push("(", true);
        wr.newfield();
        wr.write_raw("connectionResponse=");
        // Enums are dumped by name, or as a number when the value has no name.
        wr.write_raw(connectionResponse.ToString());
        wr.newfield();
        wr.write_raw("text=");
        wr.write<string>(text);
        wr.newfield();
        wr.write_raw("sessionID=");
        wr.write<int>(sessionID);
        wr.newfield();
        wr.write_raw("userType=");
        wr.write_raw(userType.ToString());
        wr.pop(")", __tw_compoundstate);
    }
}
}
