/*
 * Carries a quote, made of an ID, an MFFloat price and amount, a Side and free text, exchanged
 * through ProtoByteBuffer as positional fields. serialize and deserialize must walk the same five
 * fields in the same order, and side travels as one signed byte. Equals, GetHashCode and dump each
 * cover all five fields, and ToString wraps dump's output between "<MFQuote " and ">".
 */
using System;
using System.IO;
using System.Text;

namespace com.norlelix.api
{
    public sealed class MFQuote : IMessage
    {
        public string quoteID;
        public MFFloat price;
        public MFFloat amount;
        public Side side;
        public string detail;

        public int getMsgType()
        {
            return -1;
        }

        public MFQuote()
        {
            // Only the parameterless constructor sets a Side default; the buffer constructor takes
            // side from the wire.
            this.side = Side.BID;
        }

        public MFQuote(ProtoByteBuffer buffer)
        {
            this.deserialize(buffer);
        }

        public MFQuote(string quoteID, MFFloat price, MFFloat amount, Side side, string detail)
        {
            this.quoteID = quoteID;
            this.price = price;
            this.amount = amount;
            this.side = side;
            this.detail = detail;
        }

        public override bool Equals(object rhs)
        {
            if(this == rhs) return true;
            MFQuote _rhs = null;
            try{ _rhs = (MFQuote)rhs; } catch(InvalidCastException){}
            if(_rhs != null)
            {
                if(this.quoteID != _rhs.quoteID && (this.quoteID == null || !this.quoteID.Equals(_rhs.quoteID))) return false;
                // price and amount are compared with MFFloat's != operator, not the null-aware
                // string pattern used for quoteID and detail.
                if(this.price != _rhs.price) return false;
                if(this.amount != _rhs.amount) return false;
                if(this.side != _rhs.side) return false;
                if(this.detail != _rhs.detail && (this.detail == null || !this.detail.Equals(_rhs.detail))) return false;
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            int result = 0;
            if(quoteID != null) result = 5 * result + quoteID.GetHashCode();
            result = 5 * result + price.GetHashCode();
            result = 5 * result + amount.GetHashCode();
            // The enum is folded in as its byte value, so a side of -1 from deserialize adds 255.
            result = 5 * result + (byte)side;
            if(detail != null) result = 5 * result + detail.GetHashCode();
            return result;
        }

        public void deserialize(ProtoByteBuffer buffer)
        {
            this.quoteID = buffer.getString();
            this.price = buffer.getMFFloat();
            this.amount = buffer.getMFFloat();
            sbyte _side = buffer.getByte();
            // A byte that names no Side member is stored as -1 rather than kept as its raw number.
            this.side = (Side)(Enum.IsDefined(typeof(Side), _side) ? _side : -1);
            this.detail = buffer.getString();
        }

        public void serialize(ProtoByteBuffer buffer)
        {
            buffer.putString(this.quoteID);
            buffer.putMFFloat(this.price);
            buffer.putMFFloat(this.amount);
            // Side is narrowed to one signed byte, the single byte deserialize reads back with
            // getByte.
            buffer.putByte((sbyte)this.side);
            buffer.putString(this.detail);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            TextWriter wr = new TextWriter(sb, true, 0);
            wr.write_raw("<MFQuote ");
            this.dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        }

        public void dump(TextWriter wr)
        {
            TextWriter.State state = wr.push("(", true);
            wr.newfield(); wr.write_raw("quoteID="); wr.write(this.quoteID);
            // A null MFFloat prints as the literal null; strings are passed to wr.write instead.
            wr.newfield(); wr.write_raw("price="); if(this.price != null) wr.write_raw(this.price.ToString()); else wr.write_raw("null");
            wr.newfield(); wr.write_raw("amount="); if(this.amount != null) wr.write_raw(this.amount.ToString()); else wr.write_raw("null");
            wr.newfield(); wr.write_raw("side="); wr.write_raw(this.side.ToString());
            wr.newfield(); wr.write_raw("detail="); wr.write(this.detail);
            wr.pop(")", state);
        }
    }
}
