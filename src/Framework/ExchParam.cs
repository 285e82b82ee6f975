/*
 * Parameter bag keyed by case-insensitive strings. Its indexer returns null for a missing key
 * instead of throwing, and helpers write the keys guid, MainKey, LoadMethod and ErrorMessage.
 */
using System;
using System.Collections.Generic;

namespace Obdalin.Framework
{
    public class ExchParam : Dictionary<string, object>
    {
        const string ErrorKey = "ErrorMessage";

        public ExchParam() : base(StringComparer.OrdinalIgnoreCase)
        {
        }

        /// <summary>
        /// This hides the base indexer only when the object is typed as ExchParam. Code holding it
        /// as a Dictionary gets the base indexer, which throws on a missing key.
        /// </summary>
        public new object this[string key]
        {
            get
            {
                object value;
                TryGetValue(key, out value);
                return value;
            }
            set { base[key] = value; }
        }

        public string ErrorMessage
        {
            // Returns null when no error is stored, and the cast throws if a non-string sits under
            // this key.
            get { return (string)this[ErrorKey]; }
            set { this[ErrorKey] = value; }
        }

        public void AddGuid(string guid)
        {
            this["guid"] = guid;
        }

        public void AddMainKey(string mainKey)
        {
            this["MainKey"] = mainKey;
        }

        public void AddLoadMethod(TagDBMoveMethod loadMethod)
        {
            this["LoadMethod"] = loadMethod;
        }
    }
}
