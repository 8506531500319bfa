using System;
using System.IO;
using System.Text;

namespace com.norlelix.api {
    /**
     * The wire codec: a byte buffer with a position and a limit, as Java's ByteBuffer.
     * Numbers are big-endian; a message is an int32 body length and a uint16 type, then the body;
     * a string is an int32 byte count (-1 for null) and its UTF-8 bytes.
     */
    public class ProtoByteBuffer {
        private const int HEADER_SIZE = 6;
        private const long MFFLOAT_UNSET = long.MinValue;

        private readonly byte[] _array;
        private int _limit;
        private int _messageStart;

        /** A stream over the backing array; its Position is the buffer's position. */
        public readonly MemoryStream byteStream;
        /** Type of the message found by readMessageHeader. */
        public int msgType;
        /** Body length of the message found by readMessageHeader. */
        public int msgLen;

        public ProtoByteBuffer(int capacity) {
            _array = new byte[capacity];
            byteStream = new MemoryStream(_array, 0, capacity, true, true);
            _limit = capacity;
        }

        public byte[] array() {
            return _array;
        }

        public int position() {
            return (int)byteStream.Position;
        }

        public int remaining() {
            return _limit - position();
        }

        public void clear() {
            byteStream.Position = 0;
            _limit = _array.Length;
        }

        public void flip() {
            _limit = position();
            byteStream.Position = 0;
        }

        /** Moves the bytes between position and limit to the start, ready for more to be written after them. */
        public void compact() {
            int n = remaining();
            Array.Copy(_array, position(), _array, 0, n);
            byteStream.Position = n;
            _limit = _array.Length;
        }

        /** Starts a message of the given type at the current position. */
        public void initializeMessage(ushort id) {
            _messageStart = position();
            putInt(0);
            putShort((short)id);
        }

        /** Writes the body length of the message begun by initializeMessage. */
        public void finalizeMessage() {
            int end = position();
            byteStream.Position = _messageStart;
            putInt(end - _messageStart - HEADER_SIZE);
            byteStream.Position = end;
        }

        /**
         * Reads the header of the next message: true, with msgType and msgLen set and the position at the
         * body, when the whole message is in the buffer; else false with the position left at its start.
         */
        public bool readMessageHeader() {
            int start = position();
            if (remaining() < HEADER_SIZE) {
                return false;
            }
            msgLen = getInt();
            msgType = (ushort)getShort();
            if (msgLen < 0 || remaining() < msgLen) {
                byteStream.Position = start;
                return false;
            }
            return true;
        }

        private int advance(int n) {
            int pos = position();
            if (n > _limit - pos) {
                throw new InternalBufferOverflowException("ProtoByteBuffer: " + n + " bytes past the limit");
            }
            byteStream.Position = pos + n;
            return pos;
        }

        public void putLong(long v) {
            int p = advance(8);
            for (int i = 7; i >= 0; i--, v >>= 8) {
                _array[p + i] = (byte)v;
            }
        }

        public long getLong() {
            int p = advance(8);
            long v = 0;
            for (int i = 0; i < 8; i++) {
                v = (v << 8) | _array[p + i];
            }
            return v;
        }

        public void putInt(int v) {
            int p = advance(4);
            _array[p] = (byte)(v >> 24);
            _array[p + 1] = (byte)(v >> 16);
            _array[p + 2] = (byte)(v >> 8);
            _array[p + 3] = (byte)v;
        }

        public int getInt() {
            int p = advance(4);
            return (_array[p] << 24) | (_array[p + 1] << 16) | (_array[p + 2] << 8) | _array[p + 3];
        }

        public void putShort(short v) {
            int p = advance(2);
            _array[p] = (byte)(v >> 8);
            _array[p + 1] = (byte)v;
        }

        public short getShort() {
            int p = advance(2);
            return (short)((_array[p] << 8) | _array[p + 1]);
        }

        public void putByte(sbyte v) {
            _array[advance(1)] = (byte)v;
        }

        public sbyte getByte() {
            return (sbyte)_array[advance(1)];
        }

        public void putBoolean(bool v) {
            putByte((sbyte)(v ? 1 : 0));
        }

        public bool getBoolean() {
            return getByte() != 0;
        }

        /** Writes an array count. */
        public void putLength(ushort n) {
            putShort((short)n);
        }

        public int getLength() {
            return (ushort)getShort();
        }

        public void putString(string s) {
            if (s == null) {
                putInt(-1);
                return;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(s);
            putInt(bytes.Length);
            Array.Copy(bytes, 0, _array, advance(bytes.Length), bytes.Length);
        }

        public string getString() {
            int n = getInt();
            if (n < 0) {
                return null;
            }
            return Encoding.UTF8.GetString(_array, advance(n), n);
        }

        /** Writes an MFFloat as its long value; an unset MFFloat as long.MinValue. */
        public void putMFFloat(MFFloat f) {
            putLong(f.HasValue ? f.toLong() : MFFLOAT_UNSET);
        }

        public MFFloat getMFFloat() {
            long v = getLong();
            return v == MFFLOAT_UNSET ? MFFloat.NULL : new MFFloat(v);
        }

        /** Writes an MFDecimal as its string; null stays null. */
        public void putMFDecimal(MFDecimal d) {
            putString(d == null ? null : d.ToString());
        }

        public MFDecimal getMFDecimal() {
            string s = getString();
            return s == null ? null : new MFDecimal(s);
        }
    }
}
