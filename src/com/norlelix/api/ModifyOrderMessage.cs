using System;
using System.Text;

// THIS IS AN AUTOMATICALLY GENERATED FILE. DO NOT MODIFY
// Generated from idl/order.proto
namespace com.norlelix.api
{

    /// <summary>
	/// 
	/// ModifyOrderMessage message sent from the <tt>MiroRia</tt>
	/// to modify an order.
	/// 
	/// </summary>
	public sealed class ModifyOrderMessage : IMessage
	{
		/// <summary>
		/// The user ID
		/// </summary>
		public int userID;
		/// <summary>
		/// The order modification
		/// </summary>
		public ModifyOrder contents;
		/// <summary>
		/// message id
		/// </summary>
		public const ushort ID = 61676;

		/// <summary>
		/// Returns Message type for this message.
		/// </summary>
		public int getMsgType()
		{
			return ID;
		}

		/// <summary>
		/// Default no-argument constructor to create ModifyOrderMessage.
		/// </summary>
		public ModifyOrderMessage()
		{
		}

		/// <summary>
		/// Construct new ModifyOrderMessage and initialize it from the given buffer.
		/// </summary>
		/// <param name="buffer"> </param>
		public ModifyOrderMessage(ProtoByteBuffer buffer)
		{
			deserialize(buffer);
		}

		/// <summary>
		/// Construct new ModifyOrderMessage with fully specified values.
		/// </summary>
		/// <param name="userID"> The user ID </param>
		/// <param name="contents"> The order modification </param>
		public ModifyOrderMessage(int userID, ModifyOrder contents)
		{
			this.userID = userID;
			this.contents = contents;
		}

		/// <summary>
		/// Equals() implementation valid for non-null values only.
		/// </summary>
		public override bool Equals(object rhs)
		{
			if (this == rhs)
			{
				return true;
			}
			ModifyOrderMessage that = null;
			try
			{
				that = (ModifyOrderMessage) rhs;
			}
			catch (InvalidCastException)
			{
			}
			if (that != null)
			{
				if (this.userID != that.userID)
				{
					return false;
				}
				// Contents are compared by reference first, so two null contents are equal.
				if (!ReferenceEquals(this.contents, that.contents) && (this.contents == null || !this.contents.Equals(that.contents)))
				{
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// hashCode() implementation valid for non-null values only.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 0;

			// With userID 2 and null contents the hash is 2. With contents set, it is 10 plus the
			// contents hash.
			hash = 5 * hash + this.userID;
			if (this.contents != null) hash = 5 * hash + this.contents.GetHashCode();
			return hash;
		}

		/// <summary>
		/// Deserialize new values for this object from the given buffer.
		/// </summary>
		/// <param name="buffer"> </param>
		public void deserialize(ProtoByteBuffer buffer)
		{
			// userID comes first on the wire, ahead of the ModifyOrder body. This order must match
			// serialize.
			this.userID = buffer.getInt();
			// Always builds a fresh ModifyOrder, so a deserialized message never has null
			// contents.
			this.contents = new ModifyOrder();
			this.contents.deserialize(buffer);
		}

		/// <summary>
		/// Serialize this object to the given buffer.
		/// </summary>
		/// <param name="buffer"> </param>
		public void serialize(ProtoByteBuffer buffer)
		{
			// Clears the buffer, so anything it held is lost. The header must be written before
			// any field.
			buffer.clear();
			buffer.initializeMessage(ID);
			buffer.putInt(this.userID);
			// A null contents is written as a default ModifyOrder (BID, MARKET, DAY), so it reads
			// back non-null and not equal to the original.
			if (this.contents == null)
			{
				(new ModifyOrder()).serialize(buffer);
			}
			else
			{
				this.contents.serialize(buffer);
			}
			buffer.finalizeMessage();
		}

		/// <summary>
		/// Dump this object. </summary>
		/// <returns> this object rendered to a string </returns>
		public override string ToString()
		{
			StringBuilder buf = new StringBuilder();

			TextWriter wr = new TextWriter(buf, true, 0);
			wr.write_raw("<ModifyOrderMessage ");
			this.dump(wr);
			wr.write_raw(">");
			return buf.ToString();
		}

		/// <summary>
		/// Dump this object as Text. </summary>
		/// <param name="wr"> the writer </param>
		public void dump(TextWriter wr)
		{

			TextWriter.State s = wr.push("(", false);
			wr.newfield();
			wr.write_raw("userID");
			wr.write_raw("=");
			wr.write(this.userID);
			wr.newfield();
			wr.write_raw("contents");
			wr.write_raw("=");
			// A null contents leaves nothing after "contents=".
			if (this.contents != null)
			{
				this.contents.dump(wr);
			}
			wr.pop(")", s);
		}
	}

}
