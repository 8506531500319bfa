using System;
using System.Text;

// THIS IS AN AUTOMATICALLY GENERATED FILE. DO NOT MODIFY
// Generated from idl/order.proto
namespace com.norlelix.api
{

    /// <summary>
	/// 
	/// BatchRegisterMessage message sent from the <tt>MiroRia</tt>
	/// 
	/// </summary>
	public sealed class BatchRegisterMessage : IMessage
	{
		/// <summary>
		/// Feed ID batch is targeted for
		/// </summary>
		public int feedID;
		/// <summary>
		/// List of market IDs that are to be included in the batch.
		/// </summary>
		public int[] marketIDList;
		/// <summary>
		/// Batch definition ID to identify the batch with, this should not conflict with an already defined batchDefID.
		/// </summary>
		public int batchDefID;
		/// <summary>
		/// message id
		/// </summary>
		public const ushort ID = 53328;

		/// <summary>
		/// Returns Message type for this message.
		/// </summary>
		public int getMsgType()
		{
			return ID;
		}

		/// <summary>
		/// Default no-argument constructor to create BatchRegisterMessage.
		/// </summary>
		public BatchRegisterMessage()
		{
		}

		/// <summary>
		/// Construct new BatchRegisterMessage and initialize it from the given buffer.
		/// </summary>
		/// <param name="buffer"> </param>
		public BatchRegisterMessage(ProtoByteBuffer buffer)
		{
			deserialize(buffer);
		}

		/// <summary>
		/// Construct new BatchRegisterMessage with fully specified values.
		/// </summary>
		/// <param name="feedID"> Feed ID batch is targeted for </param>
		/// <param name="marketIDList"> List of market IDs that are to be included in the batch. </param>
		/// <param name="batchDefID"> Batch definition ID to identify the batch with, this should not conflict with an already defined batchDefID. </param>
		public BatchRegisterMessage(int feedID, int[] marketIDList, int batchDefID)
		{
			this.feedID = feedID;
			this.marketIDList = marketIDList;
			this.batchDefID = batchDefID;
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
			BatchRegisterMessage that = null;
			try
			{
				that = (BatchRegisterMessage) rhs;
			}
			catch (InvalidCastException)
			{
			}
			if (that != null)
			{
				if (this.feedID != that.feedID)
				{
					return false;
				}
				// Compares the lists element by element; two nulls match, but a null list does not
				// equal an empty one.
				if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(this.marketIDList, that.marketIDList))
				{
					return false;
				}
				if (this.batchDefID != that.batchDefID)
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

			// With feedID 1, list {2, 3} and batchDefID 4, the hash runs 1, 7, 38, 194. A null
			// list and an empty list hash alike.
			hash = 5 * hash + this.feedID;
			if (this.marketIDList != null)
			{
				for (int i = 0; i < this.marketIDList.Length; ++i)
				{
					hash = 5 * hash + this.marketIDList[i];
				}
			}
			hash = 5 * hash + this.batchDefID;
			return hash;
		}

		/// <summary>
		/// Deserialize new values for this object from the given buffer.
		/// </summary>
		/// <param name="buffer"> </param>
		public void deserialize(ProtoByteBuffer buffer)
		{
			this.feedID = buffer.getInt();
			// The list is a count followed by that many ints; a count of 0 yields an empty array,
			// never null.
			int length = buffer.getLength();
			this.marketIDList = new int[length];
			for (int j = 0; j < length; ++j)
			{
				this.marketIDList[j] = buffer.getInt();
			}
			this.batchDefID = buffer.getInt();
		}

		/// <summary>
		/// Serialize this object to the given buffer.
		/// </summary>
		/// <param name="buffer"> </param>
		public void serialize(ProtoByteBuffer buffer)
		{
			buffer.clear();
			buffer.initializeMessage(ID);
			buffer.putInt(this.feedID);
			// A null list is sent as count 0, so it reads back as an empty array.
			if (this.marketIDList == null)
			{
				buffer.putLength(0);
			}
			else
			{
				// The count goes out as a ushort, so the list must hold at most 65535 IDs for the
				// count to match the ints that follow.
				buffer.putLength((ushort) this.marketIDList.Length);
				for (int i = 0; i < this.marketIDList.Length; ++i)
				{
					buffer.putInt(this.marketIDList[i]);
				}
			}
			// batchDefID comes after the list, so a reader must consume the whole list before
			// reaching it.
			buffer.putInt(this.batchDefID);
			buffer.finalizeMessage();
		}

		/// <summary>
		/// Dump this object. </summary>
		/// <returns> this object rendered to a string </returns>
		public override string ToString()
		{
			StringBuilder buf = new StringBuilder();

			TextWriter wr = new TextWriter(buf, true, 0);
			wr.write_raw("<BatchRegisterMessage ");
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
			wr.write_raw("feedID");
			wr.write_raw("=");
			wr.write(this.feedID);
			wr.newfield();
			wr.write_raw("marketIDList");
			wr.write_raw("=");
			// The IDs render inside brackets; null and empty lists both print as an empty pair.
			TextWriter.State s_marketIDList = wr.push("[", false);
			if (this.marketIDList != null)
			{
				foreach (int marketID in this.marketIDList)
				{
					wr.newfield();
					wr.write(marketID);
				}
			}
			wr.pop("]", s_marketIDList);
			wr.newfield();
			wr.write_raw("batchDefID");
			wr.write_raw("=");
			wr.write(this.batchDefID);
			wr.pop(")", s);
		}
	}

}
