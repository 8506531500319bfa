/*
 * Holds one price level as a price and amount pair plus a source byte, with a copy constructor and
 * a short text form.
 */
using System.Text;

namespace com.norlelix.api
{
    public class Level
    {
        //
        // Fields
        //
        public  MFFloat price;
        public  MFFloat amount;
        /// <summary>
        /// The two-argument constructor does not set this, so it stays 0 unless assigned later.
        /// </summary>
        public  byte source;

        //
        // Constructors
        //

        public Level(MFFloat p, MFFloat a)
        {
            this.price = p;
            this.amount = a;
        }

        /// <summary>
        /// Copies all three fields, including source.
        /// </summary>
        public Level(Level l)
        {
            this.price = l.price;
            this.amount = l.amount;
            this.source = l.source;
        }


        //
        // Methods
        //

        public string toString()
        {
            StringBuilder sb = new StringBuilder("<");
            sb.Append("price: " + this.price);
            // The output leaves out source, for example "<price: 10 amount: 5>".
            sb.Append(" amount: " + this.amount + ">");
            return sb.ToString();
        }
    }
}
