using JALTETOR.Save;

namespace JALTETOR
{
    /// <summary>
    /// A save picked for loading: the file it is read from.
    /// </summary>
    public class LoadGameSave
    {
        public SaveFileHeader SaveFile;
    }
}
