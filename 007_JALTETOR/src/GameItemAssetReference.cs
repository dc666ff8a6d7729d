namespace JALTETOR
{
    /// <summary>
    /// The reference from an item to the entity asset it is made from.
    /// </summary>
    public class GameItemAssetReference
    {
        public IEntity Entity;

        public IEntity GetObject() => Entity;
    }
}
