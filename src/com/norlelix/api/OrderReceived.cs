/*
 * Holds an order's identifiers, API server and client timestamps, feed and market, side, amount,
 * price, order type and time in force as thirteen positional fields on a ProtoByteBuffer.
 * serialize and deserialize walk the field list in the same sequence, and each of the three enums
 * takes one signed byte. Equals and GetHashCode compare and fold every field, and dump prints
 * every field in declaration order for ToString.
 */
using System;
using System.IO;
using System.Text;

namespace com.norlelix.api
{
    public sealed class OrderReceived : IMessage
    {
        public int sequenceID;
        public long orderID;
        public string clOrdID;
        public string modelID;
        public long timeApiServer;
        public long timeApiClient;
        public int feedID;
        public int marketID;
        public Side side;
        public MFFloat amount;
        public MFFloat price;
        public OrderType ordType;
        public TimeInForce timeInForce;

        public int getMsgType()
        {
            // -1, since serialize writes only bare fields with no header.
            return -1;
        }

        public OrderReceived()
        {
            // Enum defaults set here only; the buffer and full constructors replace all three.
            this.side = Side.BID;
            this.ordType = OrderType.MARKET;
            this.timeInForce = TimeInForce.DAY;
        }

        public OrderReceived(ProtoByteBuffer buffer)
        {
            this.deserialize(buffer);
        }

        public OrderReceived(int sequenceID, long orderID, string clOrdID, string modelID, long timeApiServer, long timeApiClient, int feedID, int marketID, Side side, MFFloat amount, MFFloat price, OrderType ordType, TimeInForce timeInForce)
        {
            this.sequenceID = sequenceID;
            this.orderID = orderID;
            this.clOrdID = clOrdID;
            this.modelID = modelID;
            this.timeApiServer = timeApiServer;
            this.timeApiClient = timeApiClient;
            this.feedID = feedID;
            this.marketID = marketID;
            this.side = side;
            this.amount = amount;
            this.price = price;
            this.ordType = ordType;
            this.timeInForce = timeInForce;
        }

        public override bool Equals(object rhs)
        {
            // Reference short-cut. Null or foreign-typed rhs leaves _rhs null and returns false.
            if(this == rhs) return true;
            OrderReceived _rhs = null;
            try{ _rhs = (OrderReceived)rhs; } catch(InvalidCastException){}
            if(_rhs != null)
            {
                if(this.sequenceID != _rhs.sequenceID) return false;
                if(this.orderID != _rhs.orderID) return false;
                // Two null strings count as equal; a null on one side only does not.
                if(this.clOrdID != _rhs.clOrdID && (this.clOrdID == null || !this.clOrdID.Equals(_rhs.clOrdID))) return false;
                if(this.modelID != _rhs.modelID && (this.modelID == null || !this.modelID.Equals(_rhs.modelID))) return false;
                if(this.timeApiServer != _rhs.timeApiServer) return false;
                if(this.timeApiClient != _rhs.timeApiClient) return false;
                if(this.feedID != _rhs.feedID) return false;
                if(this.marketID != _rhs.marketID) return false;
                if(this.side != _rhs.side) return false;
                // amount and price use MFFloat's own != rather than the null-aware string pattern.
                if(this.amount != _rhs.amount) return false;
                if(this.price != _rhs.price) return false;
                if(this.ordType != _rhs.ordType) return false;
                if(this.timeInForce != _rhs.timeInForce) return false;
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            int result = 0;
            // Each field is folded in as 5*result + value, with wrapping overflow. Example:
            // sequenceID 1 and orderID 4 give 1, then 9.
            result = 5 * result + sequenceID;
            // Long fields keep only their low 32 bits here; timeApiServer and timeApiClient below
            // are cut the same way.
            result = 5 * result + (int)orderID;
            if(clOrdID != null) result = 5 * result + clOrdID.GetHashCode();
            if(modelID != null) result = 5 * result + modelID.GetHashCode();
            result = 5 * result + (int)timeApiServer;
            result = 5 * result + (int)timeApiClient;
            result = 5 * result + feedID;
            result = 5 * result + marketID;
            result = 5 * result + (byte)side;
            result = 5 * result + amount.GetHashCode();
            result = 5 * result + price.GetHashCode();
            // Enums add their byte value, so -1 from an unknown wire value adds 255.
            result = 5 * result + (byte)ordType;
            result = 5 * result + (byte)timeInForce;
            return result;
        }

        public void deserialize(ProtoByteBuffer buffer)
        {
            // The sequence must match serialize exactly; there are no tags to realign a shifted
            // read.
            this.sequenceID = buffer.getInt();
            this.orderID = buffer.getLong();
            this.clOrdID = buffer.getString();
            this.modelID = buffer.getString();
            this.timeApiServer = buffer.getLong();
            this.timeApiClient = buffer.getLong();
            this.feedID = buffer.getInt();
            this.marketID = buffer.getInt();
            sbyte _side = buffer.getByte();
            this.side = (Side)(Enum.IsDefined(typeof(Side), _side) ? _side : -1);
            this.amount = buffer.getMFFloat();
            this.price = buffer.getMFFloat();
            sbyte _ordType = buffer.getByte();
            // The same unknown-to-minus-one mapping applies to ordType and timeInForce, each read
            // as one signed byte.
            this.ordType = (OrderType)(Enum.IsDefined(typeof(OrderType), _ordType) ? _ordType : -1);
            sbyte _timeInForce = buffer.getByte();
            this.timeInForce = (TimeInForce)(Enum.IsDefined(typeof(TimeInForce), _timeInForce) ? _timeInForce : -1);
        }

        public void serialize(ProtoByteBuffer buffer)
        {
            buffer.putInt(this.sequenceID);
            buffer.putLong(this.orderID);
            buffer.putString(this.clOrdID);
            buffer.putString(this.modelID);
            buffer.putLong(this.timeApiServer);
            buffer.putLong(this.timeApiClient);
            buffer.putInt(this.feedID);
            buffer.putInt(this.marketID);
            buffer.putByte((sbyte)this.side);
            buffer.putMFFloat(this.amount);
            buffer.putMFFloat(this.price);
            // Each enum is narrowed to one signed byte, matching the single getByte per enum in
            // deserialize.
            buffer.putByte((sbyte)this.ordType);
            buffer.putByte((sbyte)this.timeInForce);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            TextWriter wr = new TextWriter(sb, true, 0);
            wr.write_raw("<OrderReceived ");
            this.dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        }

        public void dump(TextWriter wr)
        {
            // The group opened by push is closed by pop with the returned state after the last
            // field.
            TextWriter.State state = wr.push("(", true);
            wr.newfield(); wr.write_raw("sequenceID="); wr.write(this.sequenceID);
            wr.newfield(); wr.write_raw("orderID="); wr.write(this.orderID);
            wr.newfield(); wr.write_raw("clOrdID="); wr.write(this.clOrdID);
            wr.newfield(); wr.write_raw("modelID="); wr.write(this.modelID);
            wr.newfield(); wr.write_raw("timeApiServer="); wr.write(this.timeApiServer);
            wr.newfield(); wr.write_raw("timeApiClient="); wr.write(this.timeApiClient);
            wr.newfield(); wr.write_raw("feedID="); wr.write(this.feedID);
            wr.newfield(); wr.write_raw("marketID="); wr.write(this.marketID);
            wr.newfield(); wr.write_raw("side="); wr.write_raw(this.side.ToString());
            wr.newfield(); wr.write_raw("amount="); if(this.amount != null) wr.write_raw(this.amount.ToString()); else wr.write_raw("null");
            wr.newfield(); wr.write_raw("price="); if(this.price != null) wr.write_raw(this.price.ToString()); else wr.write_raw("null");
            // Enums print by name; an undefined value such as -1 prints as its number.
            wr.newfield(); wr.write_raw("ordType="); wr.write_raw(this.ordType.ToString());
            wr.newfield(); wr.write_raw("timeInForce="); wr.write_raw(this.timeInForce.ToString());
            wr.pop(")", state);
        }
    }
}
