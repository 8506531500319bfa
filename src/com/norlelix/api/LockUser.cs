/*
 * Models a lock or unlock request for one username as a message written to and read from a
 * ProtoByteBuffer as three fields in a fixed order. It is compared and hashed field by field and
 * rendered as text through dump. The buffer constructor just runs deserialize, so it consumes the
 * same three fields that serialize writes.
 */
using System;
using System.IO;
using System.Text;

namespace com.norlelix.api
{
    public sealed class LockUser : IMessage
    {
        public string clRequestID;
        public bool locked;
        public string username;

        public int getMsgType()
        {
            // Always -1: serialize appends only the bare fields and writes no message header.
            return -1;
        }

        public LockUser()
        {
        }

        public LockUser(ProtoByteBuffer buffer)
        {
            this.deserialize(buffer);
        }

        public LockUser(string clRequestID, bool locked, string username)
        {
            this.clRequestID = clRequestID;
            this.locked = locked;
            this.username = username;
        }

        public override bool Equals(object rhs)
        {
            // Reference short-cut. A null rhs casts to a null _rhs, and a different type raises
            // InvalidCastException, which is caught; both then fall through to false.
            if(this == rhs) return true;
            LockUser _rhs = null;
            try{ _rhs = (LockUser)rhs; } catch(InvalidCastException){}
            if(_rhs != null)
            {
                // Strings match when both are null or when string Equals holds; a null on only one
                // side fails.
                if(this.clRequestID != _rhs.clRequestID && (this.clRequestID == null || !this.clRequestID.Equals(_rhs.clRequestID))) return false;
                if(this.locked != _rhs.locked) return false;
                if(this.username != _rhs.username && (this.username == null || !this.username.Equals(_rhs.username))) return false;
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Null strings add no step. Example: clRequestID and username null, locked true gives
            // 5*0+1 = 1.
            int result = 0;
            if(clRequestID != null) result = 5 * result + clRequestID.GetHashCode();
            result = 5 * result + (locked ? 1 : 0);
            if(username != null) result = 5 * result + username.GetHashCode();
            return result;
        }

        public void deserialize(ProtoByteBuffer buffer)
        {
            // Reads in the same order serialize writes. The fields carry no tags, so changing one
            // order without the other misreads every later field.
            this.clRequestID = buffer.getString();
            this.locked = buffer.getBoolean();
            this.username = buffer.getString();
        }

        public void serialize(ProtoByteBuffer buffer)
        {
            buffer.putString(this.clRequestID);
            buffer.putBoolean(this.locked);
            buffer.putString(this.username);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            TextWriter wr = new TextWriter(sb, true, 0);
            wr.write_raw("<LockUser ");
            this.dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        }

        public void dump(TextWriter wr)
        {
            TextWriter.State state = wr.push("(", true);
            wr.newfield(); wr.write_raw("clRequestID="); wr.write(this.clRequestID);
            wr.newfield(); wr.write_raw("locked="); wr.write(this.locked);
            wr.newfield(); wr.write_raw("username="); wr.write(this.username);
            wr.pop(")", state);
        }
    }
}
