/*
 * Describes one market (two int IDs, a name, two MFFloat increments, an instrument type and a
 * settlement tenor) as a record that compares and hashes field by field and round-trips through
 * ProtoByteBuffer. serialize and deserialize walk the seven fields in one fixed order, which is
 * the wire layout, so a change to either must be mirrored in the other. getMsgType gives -1 and
 * serialize writes no header, so the record is appended inside whatever the caller is building.
 */
using System;
using System.Text;
using System.Reflection;

namespace com.norlelix.api {
  public sealed class APIMarket: IMessage {
    public int getMsgType() { return -1; }

    /// <summary>
    /// Only the two enums get explicit defaults, SPOT and NA; every other field keeps its type
    /// default.
    /// </summary>
    public APIMarket() {
      this.instrumentType = InstrumentType.SPOT;
      this.settlementDate = StandardTenor.NA;
    }

    /// <summary>
    /// Fills every field from the buffer's current position, so the buffer must sit at the start of
    /// this record.
    /// </summary>
    public APIMarket(ProtoByteBuffer buffer) {
      deserialize(buffer);
    }

    public APIMarket(int marketID, string name, int feedID, MFFloat bigIncrement, MFFloat minIncrement, InstrumentType instrumentType, StandardTenor settlementDate) {
      this.marketID = marketID;
      this.name = name;
      this.feedID = feedID;
      this.bigIncrement = bigIncrement;
      this.minIncrement = minIncrement;
      this.instrumentType = instrumentType;
      this.settlementDate = settlementDate;
    }

    public int marketID;
    public string name;
    public int feedID;
    public MFFloat bigIncrement;
    public MFFloat minIncrement;
    public InstrumentType instrumentType;
    public StandardTenor settlementDate;

    public override bool Equals(object rhs) {
      // Reference-equal objects match at once; a null rhs casts to null and a foreign type throws
      // InvalidCastException, which is caught, so both cases fall through to false.
      if (this == rhs) return true;
      APIMarket that = null;
      try { that = (APIMarket) rhs; } catch(System.InvalidCastException) { }
      if (that != null) {
        if (this.marketID != that.marketID) return false;
        if (this.name != that.name && (this.name == null || !this.name.Equals(that.name))) return false;
        if (this.feedID != that.feedID) return false;
        if (this.bigIncrement != that.bigIncrement) return false;
        if (this.minIncrement != that.minIncrement) return false;
        if (this.instrumentType != that.instrumentType) return false;
        if (this.settlementDate != that.settlementDate) return false;
        return true;
      }
      return false;
    }

    public override int GetHashCode() {
      int result = 0;
      // Starts at 0 and multiplies by 5 before adding each field, wrapping on overflow under the
      // default unchecked context; a null name is skipped, not added as 0. Example: marketID 3,
      // name null, feedID 2 gives 5*0+3 = 3, then 5*3+2 = 17 before the increments are folded in.
      result = 5*result + marketID;
      if (name != null) result = 5*result + name.GetHashCode();
      result = 5*result + feedID;
      result = 5*result + bigIncrement.GetHashCode();
      result = 5*result + minIncrement.GetHashCode();
      // Enums enter through a byte cast, so the -1 placeholder set by deserialize adds 255.
      result = 5*result + (byte)instrumentType;
      result = 5*result + (byte)settlementDate;
      return result;
    }

    public void deserialize(ProtoByteBuffer buffer) {
      this.marketID = buffer.getInt();
      this.name = buffer.getString();
      this.feedID = buffer.getInt();
      this.bigIncrement = buffer.getMFFloat();
      this.minIncrement = buffer.getMFFloat();
      // A byte that is not a defined InstrumentType becomes -1, and serialize then writes -1, so
      // an unknown code read here is not echoed back unchanged.
      this.instrumentType = (InstrumentType) buffer.getByte(); if (!Enum.IsDefined(typeof(InstrumentType),(sbyte)this.instrumentType)) this.instrumentType = (InstrumentType)(-1);
      this.settlementDate = (StandardTenor) buffer.getByte(); if (!Enum.IsDefined(typeof(StandardTenor),(sbyte)this.settlementDate)) this.settlementDate = (StandardTenor)(-1);
    }

    public void serialize(ProtoByteBuffer buffer) {
      buffer.putInt(this.marketID);
      buffer.putString(this.name);
      buffer.putInt(this.feedID);
      buffer.putMFFloat(this.bigIncrement);
      buffer.putMFFloat(this.minIncrement);
      buffer.putByte((sbyte) this.instrumentType);
      buffer.putByte((sbyte) this.settlementDate);
    }

    public override string ToString() {
      StringBuilder sb = new StringBuilder();
      TextWriter __wr = new TextWriter(sb, true,0);
      __wr.write_raw("<APIMarket ");
      this.dump(__wr);
      __wr.write_raw(">");
      return sb.ToString();
    }

    public void dump(TextWriter wr) {
      TextWriter.State __s = wr.push("(", true);
      wr.newfield();
      wr.write_raw("marketID=");
      wr.write(this.marketID);
      wr.newfield();
      wr.write_raw("name=");
      wr.write(this.name);
      wr.newfield();
      wr.write_raw("feedID=");
      wr.write(this.feedID);
      wr.newfield();
      wr.write_raw("bigIncrement=");
      if (this.bigIncrement != null) wr.write_raw(this.bigIncrement.ToString()); else wr.write_raw("null");
      wr.newfield();
      wr.write_raw("minIncrement=");
      if (this.minIncrement != null) wr.write_raw(this.minIncrement.ToString()); else wr.write_raw("null");
      wr.newfield();
      wr.write_raw("instrumentType=");
      wr.write_raw(this.instrumentType.ToString());
      wr.newfield();
      wr.write_raw("settlementDate=");
      wr.write_raw(this.settlementDate.ToString());
      wr.pop(")", __s);
    }
  }
}
