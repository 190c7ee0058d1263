/*
 * Holds the message list with a Modified flag that callers set, and hands out new IDs above the
 * current highest.
 */
using System.Collections.Generic;
using System.Linq;

namespace selvoTra.OnTime
{
    public class MessageItems
    {
        public List<MessageItem> Items { get; set; }
        public bool Modified { get; set; }
        public MessageItems()
        {
            this.Items = new List<MessageItem>();
            this.Modified = false;
        }
        /// <summary>
        /// Returns the highest ID plus one, for example 0 and 4 give 5, or 0 when the list is
        /// empty.
        /// </summary>
        public int GetNewID()
        {
            if (this.Items.Count > 0)
            {
                return this.Items.OrderByDescending(i => i.ID).First().ID + 1;
            }
            return 0;
        }
    }
}
