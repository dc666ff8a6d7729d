namespace BELLENO.Core
{
    /// <summary>
    /// An object known to the player by a GUID; cast to the kind it is with <see cref="TryCast{T}"/>.
    /// </summary>
    public class NetworkedObject
    {
        /// <summary> This object as a <typeparamref name="T"/>, or null when it is another kind. </summary>
        public T TryCast<T>() where T : NetworkedObject => this as T;
    }
}
