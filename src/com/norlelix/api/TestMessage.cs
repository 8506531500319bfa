using System;

namespace com.norlelix.api {
	/// <summary>
	/// A class to represent a TestMessage, a protocol message.
	/// </summary>
	public sealed class TestMessage : IMessage {
		/// <summary>
		/// The unique identifier assigned to this message.
		/// </summary>
		/// <returns>64017</returns>
		public int getMsgType() {
			return ID;
		}

		/// <summary>
		/// Simple test enum.
		/// </summary>
		public APITest test;
		
		/// <summary>
		/// The unique identifier assigned to this message.
		/// </summary>
		public const ushort ID = 64017;
		
		/// <summary>
		/// Default constructor.
		/// Creates a new TestMessage with default values.
		/// </summary>
		public TestMessage(){
			// Only this constructor sets NONE. The buffer constructor keeps whatever deserialize
			// produces.
			test = APITest.NONE;
		}
		
		/// <summary>
		/// Deserialization constructor.
		/// Creates a new TestMessage from the specified buffer.
		/// </summary>
		public TestMessage(ProtoByteBuffer buffer){ 
			deserialize(buffer);
		}

		/// <summary>
		/// Standard constructor.  Creates a new instance from the specified values.
		/// </summary>
		public TestMessage(APITest test){ 
			this.test = test;
		}

		/// <summary>
		/// Standard equality test.  Checks whether the specified object is
		/// equivalent to this one.
		/// </summary>
		public override bool Equals(object rhs) {
			if (this == rhs) return true;
			TestMessage _in = null;
			try {
				_in = (TestMessage) rhs;
			} catch (InvalidCastException) {}
			if (_in != null) {
				if (test != _in.test) return false;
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
			// The (byte) cast maps negative values into 0..255, so a test of -1 hashes to 255.
			_h = (5 * _h) + (byte)test;
			return _h;
		}
		
		/// <summary>
		/// Initialize the startup variables with the specified data.
		/// </summary>
		public void deserialize(ProtoByteBuffer buffer){
			// Enum.IsDefined throws ArgumentException unless the value's type matches APITest's
			// underlying type, so that type has to stay sbyte.
			sbyte _test = buffer.getByte();
			// Any byte that is not a defined member is replaced by -1.
			test = (APITest)(Enum.IsDefined(typeof(APITest), _test) ? _test : (sbyte)-1);
		}
		
		/// <summary>
		/// Write this message to a ProtoByteBuffer.
		/// </summary>
		public void serialize(ProtoByteBuffer buffer){
			buffer.clear();
			buffer.initializeMessage(ID);
			// Written as one signed byte, matching the single getByte in deserialize.
			buffer.putByte((sbyte)test);
			buffer.finalizeMessage();
		}
		
		/// <summary>
		/// Builds a user-readable string describing this message.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder _sb = new System.Text.StringBuilder();
			TextWriter wr = new TextWriter(_sb, true, 0);
			wr.write_raw("<TestMessage ");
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
			wr.write_raw("test=");
			wr.write_raw(test.ToString());
			wr.pop(")", _s);
		}
	}
}
