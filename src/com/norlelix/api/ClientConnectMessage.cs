/*
 * Holds a user name and password sent as a framed message. serialize clears the buffer and writes
 * both strings in order between initializeMessage and finalizeMessage. deserialize reads them back
 * in that same order. Equality compares both strings by value, and the text dump behind ToString
 * masks the password.
 */
using System;
using System.Text;
using System.IO;
using com.norlelix.api;
using com.norlelix;

namespace com.norlelix.api {
	public sealed class ClientConnectMessage : IMessage {
		
		public string user = null;
		
		public string password = null;
		
		public const ushort ID = 64001;

		public int getMsgType() {
			return ID;
		}
		
		public ClientConnectMessage() {
		}
		
		public ClientConnectMessage(ProtoByteBuffer buffer) {
      deserialize(buffer);
		}
		
		public ClientConnectMessage( string user,  string password) {
			this.user = user;
			this.password = password;
		}
		
		/// <summary>
		/// Two messages match only when each string is either null on both sides or holds equal
		/// text on both sides.
		/// </summary>
		public override bool Equals(object rhs) {
      if (this == rhs) {
				return true;
			}
			ClientConnectMessage other = null;
			try {
				other = (ClientConnectMessage) rhs;
			} catch( System.InvalidCastException e) {
			}
			if (other != null) {
				if (this.user != other.user && (this.user == null || !this.user.Equals(other.user)))
				{
					return false;
				}
				if (this.password != other.password && (this.password == null || !this.password.Equals(other.password)))
				{
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// A null field adds no step, so user "x" with no password hashes the same as no user with
		/// password "x". Equal hashes therefore do not imply equal messages.
		/// </summary>
		public override int GetHashCode() {
			int hash = 0;
			if( user != null) {
				hash = 5 * hash + user.GetHashCode();
			}
			if( password != null) {
				hash = 5 * hash + password.GetHashCode();
			}
			return hash;
		}

		public void deserialize(ProtoByteBuffer buffer) {
		  this.user = buffer.getString();
		  this.password = buffer.getString();
		}

		public void serialize(ProtoByteBuffer buffer) {
			buffer.clear();
			buffer.initializeMessage(ID);
			buffer.putString(user);
			buffer.putString(password);
			buffer.finalizeMessage();
		}

		public override string ToString() {
			StringBuilder __sb = new StringBuilder();
			TextWriter __wr = new TextWriter(__sb, true);
			__wr.write_raw("<ClientConnectMessage ");
			dump(__wr);
			__wr.write_raw(">");
			return __sb.ToString();
		}

		public void dump(TextWriter wr) {
			com.norlelix.api.TextWriter.State __state;
			__state = wr.push("(", true);
			wr.newfield();
			wr.write_raw("user=");
			wr.write(user);
			wr.newfield();
			wr.write_raw("password=");
			// Writes four asterisks instead of any non-null password, so ToString output does not
			// contain it; a null password is passed through as null.
			wr.write(password == null ? null : "****");
			wr.pop(")", __state);
		}	
	}
}
