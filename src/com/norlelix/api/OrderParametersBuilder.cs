/*
 * Collects string key/value pairs through a fluent builder and serializes them into a flat JSON
 * object string held by an immutable OrderParameters. Create starts an empty builder, and each Add
 * returns the same builder for chaining. Build then serializes the pairs; with no entries the
 * wrapped string is null.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;

namespace com.norlelix.api 
{
    public class OrderParametersBuilder 
    {
        /// <summary>
        /// OrderedDictionary keeps insertion order, so keys appear in the JSON in the order they
        /// were added; adding an existing key again throws ArgumentException.
        /// </summary>
        private OrderedDictionary parameters = new OrderedDictionary();
     
        private OrderParametersBuilder() 
        {
        }
     
        public static OrderParametersBuilder Create() 
        {
            return new OrderParametersBuilder();
        }
     
        public OrderParametersBuilder Add(String key, String value) 
        {
            parameters.Add(key, value);
            return this;
        }
     
        public OrderParametersBuilder Add(KeyValuePair<string, string> entry) 
        {
            parameters.Add(entry.Key, entry.Value);
            return this;
        }
     
        public OrderParameters Build() 
        {
            return new OrderParameters(CreateJsonString());
        }
     
        private String CreateJsonString() 
        {
            // Example: Add("a", "x\"y") then Build gives {"a":"x\"y"}, with every value written as
            // a JSON string.
            if (parameters != null && parameters.Count > 0) 
            {
                StringBuilder builder = new StringBuilder();
                bool notFirst = false;
     
                builder.Append("{");
                foreach (System.Collections.DictionaryEntry entry in parameters) 
                {
                    if (notFirst) 
                    {
                        builder.Append(",");
                    } 
                    else 
                    {
                        notFirst = true;
                    }
     
                    builder.Append("\"");
                    // Backslashes are escaped before quotes, so the backslash added in front of a
                    // quote is not itself doubled.
                    builder.Append(((string) entry.Key).Replace("\\", "\\\\").Replace("\"", "\\\""));
                    builder.Append("\":\"");
                    // A null value makes this append nothing, so the pair is written as "key":"".
                    builder.Append(((string) entry.Value)?.Replace("\\", "\\\\").Replace("\"", "\\\""));
                    builder.Append("\"");
                }
                builder.Append("}");
     
                return builder.ToString();
            }
     
            // An empty builder yields null rather than "{}".
            return null;
        }
    }

    public class OrderParameters 
    {
        private readonly String jsonParameters;
     
        internal OrderParameters(String jsonParameters) 
        {
            this.jsonParameters = jsonParameters;
        }
     
        public String JsonParameters 
        {
            get
            {
                return jsonParameters;
            }
        }
    }
}
