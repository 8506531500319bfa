namespace com.norlelix.api {
    /** A protocol message or structure that can be written to a ProtoByteBuffer. */
    public interface IMessage {
        int getMsgType();
        void serialize(ProtoByteBuffer buffer);
    }
}
