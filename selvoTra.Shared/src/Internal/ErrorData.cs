using System;
using System.Collections.Generic;
using System.Linq;

namespace selvoTra.Shared.Internal
{
    /// <summary>
    /// Error codes collected during one operation; ID identifies the report sent for them.
    /// </summary>
    public class ErrorData
    {
        public Guid ID { get; set; }
        public List<ErrorCodesEnum> Codes { get; set; }

        public int Count => Codes.Count;
        public bool HasErrors => Codes.Count > 0;
        public List<int> GetCodeList => Codes.Select(c => (int)c).ToList();

        public ErrorData()
        {
            ID = Guid.NewGuid();
            Codes = new List<ErrorCodesEnum>();
        }

        public string GetCodeListAsString(string separator)
        {
            return string.Join(separator, GetCodeList);
        }
    }
}
