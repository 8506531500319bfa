/*
 * Wraps a TradeCapture, together with a user id and an original price, in a framed message.
 * serialize clears the buffer, starts the header and writes userID and origPrice. It then lets the
 * TradeCapture write its own fields before finalizing. deserialize reads userID and origPrice,
 * then fills a new TradeCapture from the rest of the buffer.
 */
using System;
using System.Text;
using System.IO;
using com.norlelix.api;
using com.norlelix;

namespace com.norlelix.api {
	public sealed class TradeCaptureMessage : IMessage {
		
		public int userID = 0;
		
		/// <summary>
		/// Unlike the other fields, this one has no initializer, so it keeps the default value of
		/// MFFloat until it is set.
		/// </summary>
		public MFFloat origPrice;
				
		public TradeCapture contents = null;
		
		public const ushort ID = 61667;

		public int getMsgType() {
			return ID;
		}
		
		public TradeCaptureMessage() {
		}
		
		public TradeCaptureMessage(ProtoByteBuffer buffer) {
      deserialize(buffer);
		}
		
		public TradeCaptureMessage( int userID,  MFFloat origPrice,  TradeCapture contents) {
			this.userID = userID;
			this.origPrice = origPrice;
			this.contents = contents;
		}
		
		public override bool Equals(object rhs) {
      if (this == rhs) {
				return true;
			}
			TradeCaptureMessage other = null;
			try {
				other = (TradeCaptureMessage) rhs;
			} catch( System.InvalidCastException e) {
			}
			if (other != null) {
				if (this.userID != other.userID)
				{
					return false;
				}
				// Uses the != operator rather than Equals, unlike the check on contents below.
				if (this.origPrice != other.origPrice)
				{
					return false;
				}
				if (this.contents != other.contents && (this.contents == null || !this.contents.Equals(other.contents)))
				{
					return false;
				}
				return true;
			}
			return false;
		}

		public override int GetHashCode() {
			int hash = 0;
			hash = 5 * hash + userID;
			hash = 5 * hash + origPrice.GetHashCode();
			if (contents != null) hash = 5 * hash + contents.GetHashCode();
			return hash;
		}

		public void deserialize(ProtoByteBuffer buffer) {
		  this.userID = buffer.getInt();
			// origPrice must be read before contents, because serialize writes it first.
			this.origPrice = buffer.getMFFloat();
			contents = new TradeCapture();
			contents.deserialize(buffer);
		}

		public void serialize(ProtoByteBuffer buffer) {
			buffer.clear();
			buffer.initializeMessage(ID);
			buffer.putInt(userID);
			buffer.putMFFloat(origPrice);
			// A null contents goes out as a default TradeCapture, so the reader gets a default
			// object, never null.
			if (contents == null) {
				new TradeCapture().serialize(buffer);
			} else {
				contents.serialize(buffer);
			}
			buffer.finalizeMessage();
		}

		public override string ToString() {
			StringBuilder __sb = new StringBuilder();
			TextWriter __wr = new TextWriter(__sb, true);
			__wr.write_raw("<TradeCaptureMessage ");
			dump(__wr);
			__wr.write_raw(">");
			return __sb.ToString();
		}

		public void dump(TextWriter wr) {
			com.norlelix.api.TextWriter.State __state;
			__state = wr.push("(", false);
			wr.newfield();
			wr.write_raw("userID=");
			wr.write(userID);
			wr.newfield();
			wr.write_raw("origPrice=");
			// Checks origPrice for null and writes the text null in that case.
			if (origPrice == null) {
				wr.write_raw( "null");
			} else {
				wr.write_raw(origPrice.ToString());
			}
			wr.newfield();
			wr.write_raw("contents=");
			if (contents != null) {
				contents.dump(wr);
			}
			wr.pop(")", __state);
		}	
	}
}
