/*
 * Reports a risk limit result for a group, feed and market, with a status and a reason. It has no
 * message id, so getMsgType returns -1. serialize appends the five fields to a buffer the caller
 * frames, without clearing it, and deserialize reads them in the same order. An unrecognised
 * status byte is turned into -1 on read. Equality covers all five fields, comparing strings by
 * value or as both null.
 */
using System;
using System.Text;
using System.IO;
using com.norlelix.api;
using com.norlelix;

namespace com.norlelix.api {
	// No ID
	public sealed class RiskLimitStatus : IMessage {
		
		public string group = null;
		
		public int feedID = 0;
		
		public int marketID = 0;
		
		/// <summary>
		/// Starts as SUCCESS, so an object that has not been filled in reports success.
		/// </summary>
		public RiskStatus status = RiskStatus.SUCCESS;
		
		public string reason = null;
		
		public int getMsgType() {
			return -1;
		}
		
		public RiskLimitStatus() {
		}
		
		public RiskLimitStatus(ProtoByteBuffer buffer) {
      deserialize(buffer);
		}
		
		public RiskLimitStatus( string group,  int feedID,  int marketID,  RiskStatus status,  string reason) {
			this.group = group;
			this.feedID = feedID;
			this.marketID = marketID;
			this.status = status;
			this.reason = reason;
		}
		
		public override bool Equals(object rhs) {
      if (this == rhs) {
				return true;
			}
			RiskLimitStatus other = null;
			try {
				other = (RiskLimitStatus) rhs;
			} catch( System.InvalidCastException e) {
			}
			if (other != null) {
				if (this.group != other.group && (this.group == null || !this.group.Equals(other.group)))
				{
					return false;
				}
				if (this.feedID != other.feedID)
				{
					return false;
				}
				if (this.marketID != other.marketID)
				{
					return false;
				}
				if (this.status != other.status)
				{
					return false;
				}
				if (this.reason != other.reason && (this.reason == null || !this.reason.Equals(other.reason)))
				{
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Hashes in declaration order as hash = 5 * hash + value, skipping null strings and
		/// casting status to byte. For example, a null group, feedID 1, marketID 2, status 0 and a
		/// null reason give 1, 7, then 35.
		/// </summary>
		public override int GetHashCode() {
			int hash = 0;
			if( group != null) {
				hash = 5 * hash + group.GetHashCode();
			}
			hash = 5 * hash + feedID;
			hash = 5 * hash + marketID;
			hash = 5 * hash + (byte)status;
			if( reason != null) {
				hash = 5 * hash + reason.GetHashCode();
			}
			return hash;
		}

		public void deserialize(ProtoByteBuffer buffer) {
		  this.group = buffer.getString();
		  this.feedID = buffer.getInt();
		  this.marketID = buffer.getInt();
			sbyte statusValue = buffer.getByte();
			// IsDefined keeps known values and turns anything else into -1, so callers see one
			// value for every unknown status.
			this.status = (RiskStatus) (System.Enum.IsDefined(typeof(RiskStatus), statusValue) ? statusValue : (sbyte) -1);
			this.reason = buffer.getString();
		}

		public void serialize(ProtoByteBuffer buffer) {
			buffer.putString(group);
			buffer.putInt(feedID);
			buffer.putInt(marketID);
			// Status goes out as one signed byte to match the single getByte call in deserialize.
			buffer.putByte( (sbyte) status);
			buffer.putString(reason);
		}

		public override string ToString() {
			StringBuilder __sb = new StringBuilder();
			TextWriter __wr = new TextWriter(__sb, true);
			__wr.write_raw("<RiskLimitStatus ");
			dump(__wr);
			__wr.write_raw(">");
			return __sb.ToString();
		}

		public void dump(TextWriter wr) {
			com.norlelix.api.TextWriter.State __state;
			__state = wr.push("(", true);
			wr.newfield();
			wr.write_raw("group=");
			wr.write(group);
			wr.newfield();
			wr.write_raw("feedID=");
			wr.write(feedID);
			wr.newfield();
			wr.write_raw("marketID=");
			wr.write(marketID);
			wr.newfield();
			wr.write_raw("status=");
			wr.write_raw(status.ToString());
			wr.newfield();
			wr.write_raw("reason=");
			wr.write(reason);
			wr.pop(")", __state);
		}	
	}
}
