using System;

namespace com.norlelix.api {
	/// <summary>
	/// A class to represent a OrderCanceledMessage, a protocol message.
	/// </summary>
	public sealed class OrderCanceledMessage : IMessage {
		/// <summary>
		/// The unique identifier assigned to this message.
		/// </summary>
		/// <returns>61670</returns>
		public int getMsgType() {
			// Returns the wrapper's ID, 61670. The OrderCanceled body itself reports -1.
			return ID;
		}

		/// <summary>
		/// The user ID.
		/// </summary>
		public int userID;
		
		/// <summary>
		/// The message contents.
		/// </summary>
		public OrderCanceled contents;
		
		/// <summary>
		/// The unique identifier assigned to this message.
		/// </summary>
		public const ushort ID = 61670;
		
		/// <summary>
		/// Default constructor.
		/// Creates a new, empty OrderCanceledMessage.
		/// </summary>
		public OrderCanceledMessage(){
			
		}
		
		/// <summary>
		/// Deserialization constructor.
		/// Creates a new OrderCanceledMessage from the specified buffer.
		/// </summary>
		public OrderCanceledMessage(ProtoByteBuffer buffer){ 
			deserialize(buffer);
		}

		/// <summary>
		/// Standard constructor.  Creates a new instance from the specified values.
		/// </summary>
		public OrderCanceledMessage(int userID, OrderCanceled contents){ 
			this.userID = userID;
			this.contents = contents;
		}

		/// <summary>
		/// Standard equality test.  Checks whether the specified object is
		/// equivalent to this one.
		/// </summary>
		public override bool Equals(object rhs) {
			// No == overload exists here, so this is a reference check that short-cuts
			// self-comparison.
			if (this == rhs) return true;
			OrderCanceledMessage _in = null;
			try {
				// A null rhs casts to null, and another type throws and is caught; either way the
				// result is false.
				_in = (OrderCanceledMessage) rhs;
			} catch (InvalidCastException) {}
			if (_in != null) {
				if (userID != _in.userID) return false;
				// Two null contents are equal. A null on this side only is unequal without calling
				// Equals.
				if (contents != _in.contents && (contents == null || !contents.Equals(_in.contents))) return false;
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
			// Example: userID 3 with null contents hashes to 3. With contents hashing to 7 it
			// becomes 22.
			_h = (5 * _h) + userID;
			if (contents != null) _h = (5 * _h) + contents.GetHashCode();
			return _h;
		}
		
		/// <summary>
		/// Initialize the startup variables with the specified data.
		/// </summary>
		public void deserialize(ProtoByteBuffer buffer){
			// userID precedes the body, matching serialize. The body fields follow in
			// OrderCanceled's own fixed order.
			userID = buffer.getInt();
			contents = new OrderCanceled();
			contents.deserialize(buffer);
		}
		
		/// <summary>
		/// Write this message to a ProtoByteBuffer.
		/// </summary>
		public void serialize(ProtoByteBuffer buffer){
			// The order of steps is clear, header, userID, body, and then finalizeMessage after
			// every field is written.
			buffer.clear();
			buffer.initializeMessage(ID);
			buffer.putInt(userID);
			if (contents == null) {
				// A null contents writes a default OrderCanceled, with side BID and reason
				// CANCEL_REQUESTED, and reads back as that rather than null.
				new OrderCanceled().serialize(buffer);
			} else {
				contents.serialize(buffer);
			}
			buffer.finalizeMessage();
		}
		
		/// <summary>
		/// Builds a user-readable string describing this message.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder _sb = new System.Text.StringBuilder();
			TextWriter wr = new TextWriter(_sb, true, 0);
			wr.write_raw("<OrderCanceledMessage ");
			dump(wr);
			wr.write_raw(">");
			return _sb.ToString();
		}
		
		/// <summary>
		/// Writes this message's fields to the specified TextWriter.
		/// </summary> 		
		public void dump(TextWriter wr) {
			TextWriter.State _s = wr.push("(", false);
			wr.newfield();
			wr.write_raw("userID=");
			wr.write(userID);
			wr.newfield();
			wr.write_raw("contents=");
			// When contents is null, nothing follows "contents=".
			if (contents != null) {
			contents.dump(wr);
			}
			wr.pop(")", _s);
		}
	}
}
