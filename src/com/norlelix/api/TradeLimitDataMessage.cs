/*
 * Sends trade limit data as a framed message, with two lists of id and name pairs, one for groups
 * and one for users. serialize clears the buffer, starts the header and lets the TradeLimitData
 * write itself. It then writes each array as a length followed by its elements, and finalizes.
 * deserialize reverses this, sizing each array from the length it reads. Equality compares the
 * arrays element by element, and the dump prints each one as a bracketed list.
 */
using System;
using System.Text;
using System.IO;
using com.norlelix.api;
using com.norlelix;

namespace com.norlelix.api {
	public sealed class TradeLimitDataMessage : IMessage {
		
		public TradeLimitData contents = null;
		
		public IDNamePair[] groupIDNamePairs = null;
		
		public IDNamePair[] userIDNamePairs = null;
		
		public const ushort ID = 64019;

		public int getMsgType() {
			return ID;
		}
		
		public TradeLimitDataMessage() {
		}
		
		public TradeLimitDataMessage(ProtoByteBuffer buffer) {
      deserialize(buffer);
		}
		
		public TradeLimitDataMessage( TradeLimitData contents,  IDNamePair[] groupIDNamePairs,  IDNamePair[] userIDNamePairs) {
			this.contents = contents;
			this.groupIDNamePairs = groupIDNamePairs;
			this.userIDNamePairs = userIDNamePairs;
		}
		
		public override bool Equals(object rhs) {
      if (this == rhs) {
				return true;
			}
			TradeLimitDataMessage other = null;
			try {
				other = (TradeLimitDataMessage) rhs;
			} catch( System.InvalidCastException e) {
			}
			if (other != null) {
				if (this.contents != other.contents && (this.contents == null || !this.contents.Equals(other.contents)))
				{
					return false;
				}
				// StructuralEqualityComparer treats two null arrays as equal and compares non-null
				// arrays by length and by each element's Equals. A null array and an empty one are
				// not equal.
				if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(this.groupIDNamePairs, other.groupIDNamePairs))
				{
					return false;
				}
				if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(this.userIDNamePairs, other.userIDNamePairs))
				{
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Array elements are folded in one at a time after contents, so a null array and an empty
		/// array both add nothing.
		/// </summary>
		public override int GetHashCode() {
			int hash = 0;
			if (contents != null) hash = 5 * hash + contents.GetHashCode();
			if( groupIDNamePairs != null) {
				for (int i = 0; i < groupIDNamePairs.Length; i++) {
					hash = 5 * hash + groupIDNamePairs[i].GetHashCode();
				}
			}
			if( userIDNamePairs != null) {
				for (int i = 0; i < userIDNamePairs.Length; i++) {
					hash = 5 * hash + userIDNamePairs[i].GetHashCode();
				}
			}
			return hash;
		}

		public void deserialize(ProtoByteBuffer buffer) {
			contents = new TradeLimitData();
			contents.deserialize(buffer);
			// The count from getLength sizes the array before any element is read; a count of 0
			// yields an empty array, never null.
			int groupIDNamePairs_count = buffer.getLength();
			groupIDNamePairs = new IDNamePair[groupIDNamePairs_count];
			for (int groupIDNamePairs_index=0; groupIDNamePairs_index < groupIDNamePairs_count; groupIDNamePairs_index++) {
				IDNamePair _v =  new IDNamePair();
				_v.deserialize(buffer);
				groupIDNamePairs[groupIDNamePairs_index] = _v;
			}
			int userIDNamePairs_count = buffer.getLength();
			userIDNamePairs = new IDNamePair[userIDNamePairs_count];
			for (int userIDNamePairs_index=0; userIDNamePairs_index < userIDNamePairs_count; userIDNamePairs_index++) {
				IDNamePair _v =  new IDNamePair();
				_v.deserialize(buffer);
				userIDNamePairs[userIDNamePairs_index] = _v;
			}
		}

		public void serialize(ProtoByteBuffer buffer) {
			buffer.clear();
			buffer.initializeMessage(ID);
			if (contents == null) {
				new TradeLimitData().serialize(buffer);
			} else {
				contents.serialize(buffer);
			}
			// A null array is written as length 0, so after a round trip it comes back as an empty
			// array rather than null, and then compares unequal to the original.
			if (groupIDNamePairs == null) {
				buffer.putLength(0);
			} else {
				// The length is cast to ushort, so only counts from 0 to 65535 are written
				// unchanged.
				buffer.putLength((ushort) groupIDNamePairs.Length);
				for (int i = 0; i < groupIDNamePairs.Length; i++) {
					groupIDNamePairs[i].serialize(buffer);
				}
			}
			if (userIDNamePairs == null) {
				buffer.putLength(0);
			} else {
				buffer.putLength((ushort) userIDNamePairs.Length);
				for (int i = 0; i < userIDNamePairs.Length; i++) {
					userIDNamePairs[i].serialize(buffer);
				}
			}
			buffer.finalizeMessage();
		}

		public override string ToString() {
			StringBuilder __sb = new StringBuilder();
			TextWriter __wr = new TextWriter(__sb, true);
			__wr.write_raw("<TradeLimitDataMessage ");
			dump(__wr);
			__wr.write_raw(">");
			return __sb.ToString();
		}

		public void dump(TextWriter wr) {
			com.norlelix.api.TextWriter.State __state;
			__state = wr.push("(", false);
			wr.newfield();
			wr.write_raw("contents=");
			if (contents != null) {
				contents.dump(wr);
			}
			wr.newfield();
			wr.write_raw("groupIDNamePairs=");
			// Each array gets its own push and pop pair, so its brackets nest inside the outer
			// parentheses.
			com.norlelix.api.TextWriter.State __state__groupIDNamePairs = wr.push("[", false);
			if (groupIDNamePairs != null) {
				foreach (IDNamePair __item in groupIDNamePairs) {
					wr.newfield();
					__item.dump(wr);
				}
			}
			wr.pop("]", __state__groupIDNamePairs);
			wr.newfield();
			wr.write_raw("userIDNamePairs=");
			com.norlelix.api.TextWriter.State __state__userIDNamePairs = wr.push("[", false);
			if (userIDNamePairs != null) {
				foreach (IDNamePair __item in userIDNamePairs) {
					wr.newfield();
					__item.dump(wr);
				}
			}
			wr.pop("]", __state__userIDNamePairs);
			wr.pop(")", __state);
		}	
	}
}
