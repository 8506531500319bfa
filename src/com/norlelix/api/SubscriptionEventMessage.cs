using System;
using System.Text;

// THIS IS AN AUTOMATICALLY GENERATED FILE. DO NOT MODIFY
// Generated from idl/order.proto
namespace com.norlelix.api
{

    /// <summary>
	/// 
	/// SubscriptionEventMessage message sent from the FIX gateway to the <tt>MiroRia</tt> 
	/// to subscribe or un-subscribe to orders
	/// 
	/// </summary>
	public sealed class SubscriptionEventMessage : IMessage
	{
		/// <summary>
		/// The subscription event contents 
		/// </summary>
		public SubscriptionEvent contents;
		/// <summary>
		/// An optional session identifier assigned to the sender; the responding event will have the same id as the given event.
		/// </summary>
		public int sessionID;
		/// <summary>
		/// Milliseconds since Epoch when the subscription event arrived at the server handler.
		/// </summary>
		public long timestamp;
		/// <summary>
		/// message id
		/// </summary>
		public const ushort ID = 64007;

		/// <summary>
		/// Returns Message type for this message.
		/// </summary>
		public int getMsgType()
		{
			// The same ID that serialize writes through initializeMessage.
			return ID;
		}

		/// <summary>
		/// Default no-argument constructor to create SubscriptionEventMessage.
		/// </summary>
		public SubscriptionEventMessage()
		{
		}

		/// <summary>
		/// Construct new SubscriptionEventMessage and initialize it from the given buffer.
		/// </summary>
		/// <param name="buffer"> </param>
		public SubscriptionEventMessage(ProtoByteBuffer buffer)
		{
			// No header is read, so the buffer must already be positioned at the contents record.
			deserialize(buffer);
		}

		/// <summary>
		/// Construct new SubscriptionEventMessage with fully specified values.
		/// </summary>
		/// <param name="contents"> The subscription event contents  </param>
		/// <param name="sessionID"> An optional session identifier assigned to the sender; the responding event will have the same id as the given event. </param>
		/// <param name="timestamp"> Milliseconds since Epoch when the subscription event arrived at the server handler. </param>
		public SubscriptionEventMessage(SubscriptionEvent contents, int sessionID, long timestamp)
		{
			this.contents = contents;
			this.sessionID = sessionID;
			this.timestamp = timestamp;
		}

		/// <summary>
		/// Equals() implementation valid for non-null values only.
		/// </summary>
		public override bool Equals(object rhs)
		{
			// Reference check. A null rhs falls through and ends in false.
			if (this == rhs)
			{
				return true;
			}
			SubscriptionEventMessage that = null;
			try
			{
				// An object of another type throws here. The exception is swallowed and the result
				// is false.
				that = (SubscriptionEventMessage) rhs;
			}
			catch (InvalidCastException)
			{
			}
			if (that != null)
			{
				// ReferenceEquals covers both-null and the same instance. Otherwise a null
				// contents is unequal to anything.
				if (!ReferenceEquals(this.contents, that.contents) && (this.contents == null || !this.contents.Equals(that.contents)))
				{
					return false;
				}
				if (this.sessionID != that.sessionID)
				{
					return false;
				}
				if (this.timestamp != that.timestamp)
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
			// A null contents adds nothing. timestamp keeps only its low 32 bits, and overflow
			// wraps. Example: contents null, sessionID 2, timestamp 7 gives 5*2+7 = 17.
			int hash = 0;

			if (this.contents != null) hash = 5 * hash + this.contents.GetHashCode();
			hash = 5 * hash + this.sessionID;
			hash = 5 * hash + (int) this.timestamp;
			return hash;
		}

		/// <summary>
		/// Deserialize new values for this object from the given buffer.
		/// </summary>
		/// <param name="buffer"> </param>
		public void deserialize(ProtoByteBuffer buffer)
		{
			// contents is always a new instance, so it is never null after deserialization.
			this.contents = new SubscriptionEvent();
			this.contents.deserialize(buffer);
			this.sessionID = buffer.getInt();
			this.timestamp = buffer.getLong();
		}

		/// <summary>
		/// Serialize this object to the given buffer.
		/// </summary>
		/// <param name="buffer"> </param>
		public void serialize(ProtoByteBuffer buffer)
		{
			// Discards anything already in the buffer before writing the header.
			buffer.clear();
			buffer.initializeMessage(ID);
			// A null contents is written as a default SubscriptionEvent so the reader, which
			// always parses one, still finds sessionID and timestamp where it expects them.
			if (this.contents == null)
			{
				(new SubscriptionEvent()).serialize(buffer);
			}
			else
			{
				this.contents.serialize(buffer);
			}
			buffer.putInt(this.sessionID);
			buffer.putLong(this.timestamp);
			buffer.finalizeMessage();
		}

		/// <summary>
		/// Dump this object. </summary>
		/// <returns> this object rendered to a string </returns>
		public override string ToString()
		{
			StringBuilder buf = new StringBuilder();

			TextWriter wr = new TextWriter(buf, true, 0);
			wr.write_raw("<SubscriptionEventMessage ");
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
			wr.write_raw("contents");
			wr.write_raw("=");
			// A null contents leaves the value after "contents=" empty.
			if (this.contents != null)
			{
				this.contents.dump(wr);
			}
			wr.newfield();
			wr.write_raw("sessionID");
			wr.write_raw("=");
			wr.write(this.sessionID);
			wr.newfield();
			wr.write_raw("timestamp");
			wr.write_raw("=");
			wr.write(this.timestamp);
			wr.pop(")", s);
		}
	}

}
