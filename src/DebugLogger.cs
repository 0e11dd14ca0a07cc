using System;
using System.Collections.Generic;

namespace COH2RGTBrowser
{
    /// <summary>
    /// Keeps the messages recorded at each step of a build, in order.
    /// </summary>
    class DebugLogger
    {
        List<string> messages = new List<string>();

        public void Insert(string message)
        {
            messages.Add(message);
        }

        /// <summary>
        /// Gives the messages back, one a line.
        /// </summary>
        public override string ToString()
        {
            return string.Join(Environment.NewLine, messages);
        }
    }
}
