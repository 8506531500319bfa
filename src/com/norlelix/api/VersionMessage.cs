/*
 * A framed message with ID 0 holding a protocol name, a signature and a three-part version, each
 * part one signed byte. serialize clears the buffer and frames the body; deserialize reads the
 * body fields only. It overrides neither Equals nor GetHashCode, so two instances compare by
 * reference.
 */
using System.Text;

namespace com.norlelix.api {
/**
 * The first message of a connection: the protocol name and signature and the version of the
 * client, so that the server can refuse an incompatible client.
 */
public sealed class VersionMessage : IMessage {
    public string name;
    public string signature;
    /// <summary>
    /// Each version part is an sbyte, so it ranges from -128 to 127.
    /// </summary>
    public sbyte versionMajor;
    public sbyte versionMinor;
    public sbyte versionMicro;

    /// <summary>
    /// 0 is both the value getMsgType returns and the ID passed to initializeMessage.
    /// </summary>
    public const ushort ID = 0;

    public int getMsgType() {
        return ID;
    }

    public VersionMessage() {
    }

    public VersionMessage(ProtoByteBuffer buffer) {
        deserialize(buffer);
    }

    public VersionMessage(string name, string signature, sbyte versionMajor, sbyte versionMinor, sbyte versionMicro) {
        this.name = name;
        this.signature = signature;
        this.versionMajor = versionMajor;
        this.versionMinor = versionMinor;
        this.versionMicro = versionMicro;
    }

    public void deserialize(ProtoByteBuffer buffer) {
        name = buffer.getString();
        signature = buffer.getString();
        versionMajor = buffer.getByte();
        versionMinor = buffer.getByte();
        versionMicro = buffer.getByte();
    }

    /// <summary>
    /// Clearing first leaves only this message in the buffer; name and signature go out before the
    /// three version bytes, the order deserialize expects.
    /// </summary>
    public void serialize(ProtoByteBuffer buffer) {
        buffer.clear();
        buffer.initializeMessage(ID);
        buffer.putString(name);
        buffer.putString(signature);
        buffer.putByte(versionMajor);
        buffer.putByte(versionMinor);
        buffer.putByte(versionMicro);
        buffer.finalizeMessage();
    }

    public override string ToString() {
        StringBuilder ret_ = new StringBuilder();
        TextWriter wr = new TextWriter(ret_, true);
        wr.write_raw("<VersionMessage ");
        dump(wr);
        wr.write_raw(">");
        return ret_.ToString();
    }

    public void dump(TextWriter wr) {
        TextWriter.State state = wr.push("(", false);
        wr.newfield();
        wr.write_raw("name=");
        wr.write(name);
        wr.newfield();
        wr.write_raw("signature=");
        wr.write(signature);
        wr.newfield();
        wr.write_raw("versionMajor=");
        wr.write(versionMajor);
        wr.newfield();
        wr.write_raw("versionMinor=");
        wr.write(versionMinor);
        wr.newfield();
        wr.write_raw("versionMicro=");
        wr.write(versionMicro);
        wr.pop(")", state);
    }
}
}
