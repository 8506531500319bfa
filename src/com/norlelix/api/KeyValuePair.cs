/*
 * Pairs two strings, key then value, that serialize appends to a buffer in that order and
 * deserialize reads back in the same order; equality and hashing go by both strings' contents,
 * with getMsgType giving -1 because no header is written.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace com.norlelix.api {
  public sealed class KeyValuePair: IMessage {
    public int getMsgType() { return -1; }

    public KeyValuePair() {
    }

    public KeyValuePair(ProtoByteBuffer buffer) {
      deserialize(buffer);
    }

    public KeyValuePair(string key, string value) {
      this.key = key;
      this.value = value;
    }

    public string key;
    public string value;

    public override bool Equals(object rhs) {
      if (this == rhs) return true;
      KeyValuePair that = null;
      try { that = (KeyValuePair) rhs; } catch(System.InvalidCastException) { }
      if (that != null) {
        // Two nulls match, a null and a non-null string do not, and otherwise the strings compare
        // by value.
        if (this.key != that.key && (this.key == null || !this.key.Equals(that.key))) return false;
        if (this.value != that.value && (this.value == null || !this.value.Equals(that.value))) return false;
        return true;
      }
      return false;
    }

    public override int GetHashCode() {
      int result = 0;
      // Null strings are skipped rather than folded in, so (null, "x") and ("x", null) both hash
      // to hash("x"), while Equals still tells them apart.
      if (key != null) result = 5*result + key.GetHashCode();
      if (value != null) result = 5*result + value.GetHashCode();
      return result;
    }

    /// <summary>
    /// Reads key before value from the current position, so the buffer must sit at the start of the
    /// pair.
    /// </summary>
    public void deserialize(ProtoByteBuffer buffer) {
      this.key = buffer.getString();
      this.value = buffer.getString();
    }

    public void serialize(ProtoByteBuffer buffer) {
      buffer.putString(this.key);
      buffer.putString(this.value);
    }

    public override string ToString() {
      StringBuilder sb = new StringBuilder();
      TextWriter __wr = new TextWriter(sb, true,0);
      __wr.write_raw("<KeyValuePair ");
      this.dump(__wr);
      __wr.write_raw(">");
      return sb.ToString();
    }

    public void dump(TextWriter wr) {
      TextWriter.State __s = wr.push("(", true);
      wr.newfield();
      wr.write_raw("key=");
      wr.write(this.key);
      wr.newfield();
      wr.write_raw("value=");
      wr.write(this.value);
      wr.pop(")", __s);
    }
  }
}
