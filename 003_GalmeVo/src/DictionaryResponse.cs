using System;

namespace GalmeVo
{
    /// <summary>
    /// A web API answer that carries its entries under "data".
    /// </summary>
    [Serializable]
    public class DictionaryResponse<T>
    {
        public T[] data;
    }
}
