// Stand-in for the WinSCP .NET assembly (WinSCPnet.dll): the result of Session.GetFiles.

using System;
using System.Collections.Generic;

namespace WinSCP
{
    public sealed class TransferOperationResult
    {
        internal readonly List<Exception> Failures = new List<Exception>();

        // Throws the first failure of the transfer, as WinSCP does.
        public void Check()
        {
            if (Failures.Count > 0)
                throw new InvalidOperationException(Failures[0].Message, Failures[0]);
        }
    }
}
