using System;

namespace com.norlelix.api {
	/// <summary>
	/// A class to represent a ReplayDone, a pseudo message.
	/// </summary>
	public sealed class ReplayDone : IMessage {
		/// <summary>
		/// The unique identifier assigned to this message.
		/// </summary>
		/// <returns>-1</returns>
		public int getMsgType() {
			// -1 marks this as a pseudo message with no wire ID. serialize writes no header and
			// does not clear the buffer, so the fields land wherever the caller's buffer currently
			// stands.
			return -1;
		}

		/// <summary>
		/// Api assigned.  If this data is in response to a specific request
		/// then the feed ID will be set to the feed ID sent with the request.
		/// If this is a notification about an event that may have come from
		/// one feedID, but no other feedID, then this will be set to the
		/// feedID associated with that request, otherwise it'll be zero.
		/// </summary>
		public int feedID;
		
		/// <summary>
		/// Indicates whether a replay is still in
		/// progress or if it has completed.
		/// </summary>
		public ReplayStatus replayStatus;
		
		/// <summary>
		/// Default constructor.
		/// Creates a new ReplayDone with default values.
		/// </summary>
		public ReplayDone(){
			// Only this constructor defaults to DONE. The deserialization constructor takes the
			// status from the buffer instead.
			replayStatus = ReplayStatus.DONE;
		}
		
		/// <summary>
		/// Deserialization constructor.
		/// Creates a new ReplayDone from the specified buffer.
		/// </summary>
		public ReplayDone(ProtoByteBuffer buffer){ 
			deserialize(buffer);
		}

		/// <summary>
		/// Standard constructor.  Creates a new instance from the specified values.
		/// </summary>
		public ReplayDone(int feedID, ReplayStatus replayStatus){ 
			this.feedID = feedID;
			this.replayStatus = replayStatus;
		}

		/// <summary>
		/// Standard equality test.  Checks whether the specified object is
		/// equivalent to this one.
		/// </summary>
		public override bool Equals(object rhs) {
			if (this == rhs) return true;
			ReplayDone _in = null;
			try {
				_in = (ReplayDone) rhs;
			} catch (InvalidCastException) {}
			if (_in != null) {
				if (feedID != _in.feedID) return false;
				if (replayStatus != _in.replayStatus) return false;
				return true;
			} else {
				return false;
			}
		}
		
		/// <summary>
		/// Standard hash function.  Generates a hash from this message's values.
		/// </summary>
		public override int GetHashCode() {
			int _h = 0;
			_h = (5 * _h) + feedID;
			// Fold with factor 5. feedID 3 and a status byte of 1 give 5*3+1 = 16. The byte cast
			// turns a -1 status into 255.
			_h = (5 * _h) + (byte)replayStatus;
			return _h;
		}
		
		/// <summary>
		/// Initialize the startup variables with the specified data.
		/// </summary>
		public void deserialize(ProtoByteBuffer buffer){
			feedID = buffer.getInt();
			sbyte _replayStatus = buffer.getByte();
			// Bytes not named in ReplayStatus become -1 rather than an unnamed member.
			// Enum.IsDefined throws unless the value's type matches the enum's underlying type, so
			// ReplayStatus must stay sbyte-based.
			replayStatus = (ReplayStatus)(Enum.IsDefined(typeof(ReplayStatus), _replayStatus) ? _replayStatus : (sbyte)-1);
		}
		
		/// <summary>
		/// Write this message to a ProtoByteBuffer.
		/// </summary>
		public void serialize(ProtoByteBuffer buffer){
			// Must match deserialize in order and width: an int, then one byte.
			buffer.putInt(feedID);
			buffer.putByte((sbyte)replayStatus);
		}
		
		/// <summary>
		/// Builds a user-readable string describing this message.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder _sb = new System.Text.StringBuilder();
			TextWriter wr = new TextWriter(_sb, true, 0);
			wr.write_raw("<ReplayDone ");
			dump(wr);
			wr.write_raw(">");
			return _sb.ToString();
		}
		
		/// <summary>
		/// Writes this message's fields to the specified TextWriter.
		/// </summary> 		
		public void dump(TextWriter wr) {
			TextWriter.State _s = wr.push("(", true);
			wr.newfield();
			wr.write_raw("feedID=");
			wr.write(feedID);
			wr.newfield();
			wr.write_raw("replayStatus=");
			wr.write_raw(replayStatus.ToString());
			wr.pop(")", _s);
		}
	}
}
