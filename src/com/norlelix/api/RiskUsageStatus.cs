/*
 * Holds a user string, a long settlement date, feed and market IDs, a RiskStatus and a reason
 * string, with field-wise equality and hashing. serialize appends the six fields in order and
 * deserialize reads them back in that same order; getMsgType gives -1, so no header is written.
 */
using System;
using System.Text;
using System.Reflection;

namespace com.norlelix.api {
  public sealed class RiskUsageStatus: IMessage {
    public int getMsgType() { return -1; }

    /// <summary>
    /// Status defaults to SUCCESS; user and reason start null and the numbers at 0.
    /// </summary>
    public RiskUsageStatus() {
      this.status = RiskStatus.SUCCESS;
    }

    public RiskUsageStatus(ProtoByteBuffer buffer) {
      deserialize(buffer);
    }

    /// <summary>
    /// Parameter order matches the wire order serialize uses.
    /// </summary>
    public RiskUsageStatus(string user, long settlDate, int feedID, int marketID, RiskStatus status, string reason) {
      this.user = user;
      this.settlDate = settlDate;
      this.feedID = feedID;
      this.marketID = marketID;
      this.status = status;
      this.reason = reason;
    }

    public string user;
    public long settlDate;
    public int feedID;
    public int marketID;
    public RiskStatus status;
    public string reason;

    public override bool Equals(object rhs) {
      if (this == rhs) return true;
      RiskUsageStatus that = null;
      // A null rhs or another type ends in false: the failed cast is caught and leaves that as
      // null.
      try { that = (RiskUsageStatus) rhs; } catch(System.InvalidCastException) { }
      if (that != null) {
        if (this.user != that.user && (this.user == null || !this.user.Equals(that.user))) return false;
        if (this.settlDate != that.settlDate) return false;
        if (this.feedID != that.feedID) return false;
        if (this.marketID != that.marketID) return false;
        if (this.status != that.status) return false;
        if (this.reason != that.reason && (this.reason == null || !this.reason.Equals(that.reason))) return false;
        return true;
      }
      return false;
    }

    public override int GetHashCode() {
      int result = 0;
      if (user != null) result = 5*result + user.GetHashCode();
      // settlDate is cast to int, keeping the low 32 bits, so 0x100000002 and 2 add the same
      // amount.
      result = 5*result + ((int)settlDate);
      result = 5*result + feedID;
      result = 5*result + marketID;
      // The byte cast turns the -1 placeholder for an unknown status into 255 in the hash.
      result = 5*result + (byte)status;
      if (reason != null) result = 5*result + reason.GetHashCode();
      return result;
    }

    public void deserialize(ProtoByteBuffer buffer) {
      this.user = buffer.getString();
      this.settlDate = buffer.getLong();
      this.feedID = buffer.getInt();
      this.marketID = buffer.getInt();
      // An undefined status byte is stored as -1, and serialize writes -1 back, so the original
      // byte is not preserved.
      this.status = (RiskStatus) buffer.getByte(); if (!Enum.IsDefined(typeof(RiskStatus),(sbyte)this.status)) this.status = (RiskStatus)(-1);
      this.reason = buffer.getString();
    }

    public void serialize(ProtoByteBuffer buffer) {
      buffer.putString(this.user);
      buffer.putLong(this.settlDate);
      buffer.putInt(this.feedID);
      buffer.putInt(this.marketID);
      buffer.putByte((sbyte) this.status);
      buffer.putString(this.reason);
    }

    public override string ToString() {
      StringBuilder sb = new StringBuilder();
      TextWriter __wr = new TextWriter(sb, true,0);
      __wr.write_raw("<RiskUsageStatus ");
      this.dump(__wr);
      __wr.write_raw(">");
      return sb.ToString();
    }

    public void dump(TextWriter wr) {
      TextWriter.State __s = wr.push("(", true);
      wr.newfield();
      wr.write_raw("user=");
      wr.write(this.user);
      wr.newfield();
      wr.write_raw("settlDate=");
      wr.write(this.settlDate);
      wr.newfield();
      wr.write_raw("feedID=");
      wr.write(this.feedID);
      wr.newfield();
      wr.write_raw("marketID=");
      wr.write(this.marketID);
      wr.newfield();
      wr.write_raw("status=");
      // For -1 or any other undefined value, enum ToString prints the number instead of a name.
      wr.write_raw(this.status.ToString());
      wr.newfield();
      wr.write_raw("reason=");
      wr.write(this.reason);
      wr.pop(")", __s);
    }
  }
}
