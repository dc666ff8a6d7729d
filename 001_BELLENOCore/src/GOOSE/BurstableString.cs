using System;
using System.Text;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A message built piece by piece with a capacity given up front; disposed once used.
    /// </summary>
    public struct BurstableString : IDisposable
    {
        private StringBuilder _builder;

        public BurstableString(int capacity)
        {
            _builder = new StringBuilder(capacity);
        }

        public void Append(string text) => (_builder ??= new StringBuilder()).Append(text);

        public void Append(int value) => (_builder ??= new StringBuilder()).Append(value);

        public override string ToString() => _builder?.ToString() ?? string.Empty;

        public void Dispose()
        {
            _builder = null;
        }
    }
}
