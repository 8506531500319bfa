/*
 * Holds a lock result made of a request id, a status and a reason, and has no message id of its
 * own, so getMsgType returns -1. serialize only appends the three fields, without clearing or
 * framing the buffer, so the caller must set up and finish the message around it. deserialize
 * reads the fields in the same order and turns any status byte that is not a defined LockStatus
 * into -1.
 */
using System;
using System.Text;
using System.IO;
using com.norlelix.api;
using com.norlelix;

namespace com.norlelix.api {
	// No ID
	public sealed class LockResponse : IMessage {
		
		public string clRequestID = null;
		
		/// <summary>
		/// Defaults to SUCCESS, so a new LockResponse reports success until status is set.
		/// </summary>
		public LockStatus status = LockStatus.SUCCESS;
		
		public string reason = null;
		
		public int getMsgType() {
			return -1;
		}
		
		public LockResponse() {
		}
		
		public LockResponse(ProtoByteBuffer buffer) {
      deserialize(buffer);
		}
		
		public LockResponse( string clRequestID,  LockStatus status,  string reason) {
			this.clRequestID = clRequestID;
			this.status = status;
			this.reason = reason;
		}
		
		public override bool Equals(object rhs) {
      if (this == rhs) {
				return true;
			}
			LockResponse other = null;
			try {
				other = (LockResponse) rhs;
			} catch( System.InvalidCastException e) {
			}
			if (other != null) {
				if (this.clRequestID != other.clRequestID && (this.clRequestID == null || !this.clRequestID.Equals(other.clRequestID)))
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

		public override int GetHashCode() {
			int hash = 0;
			if( clRequestID != null) {
				hash = 5 * hash + clRequestID.GetHashCode();
			}
			// The status is cast to byte, so the -1 fallback adds 255. For example, a null id,
			// status -1 and a null reason hash to 255.
			hash = 5 * hash + (byte)status;
			if( reason != null) {
				hash = 5 * hash + reason.GetHashCode();
			}
			return hash;
		}

		public void deserialize(ProtoByteBuffer buffer) {
		  this.clRequestID = buffer.getString();
			sbyte statusValue = buffer.getByte();
			// Every undefined byte value collapses to -1, so the exact unknown value that was read
			// is lost.
			this.status = (LockStatus) (System.Enum.IsDefined(typeof(LockStatus), statusValue) ? statusValue : (sbyte) -1);
			this.reason = buffer.getString();
		}

		public void serialize(ProtoByteBuffer buffer) {
			buffer.putString(clRequestID);
			// Writes the status as one signed byte, the same width that deserialize reads with
			// getByte.
			buffer.putByte( (sbyte) status);
			buffer.putString(reason);
		}

		public override string ToString() {
			StringBuilder __sb = new StringBuilder();
			TextWriter __wr = new TextWriter(__sb, true);
			__wr.write_raw("<LockResponse ");
			dump(__wr);
			__wr.write_raw(">");
			return __sb.ToString();
		}

		public void dump(TextWriter wr) {
			com.norlelix.api.TextWriter.State __state;
			__state = wr.push("(", true);
			wr.newfield();
			wr.write_raw("clRequestID=");
			wr.write(clRequestID);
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
