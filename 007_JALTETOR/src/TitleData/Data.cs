/*
 * Two plain data holders. Data keeps three ContentPack values, one each for the live, test and dev
 * slots. Data_Internal keeps a string and three ints whose names mirror those slots. The static
 * using lets ContentPack be written without its SeasonalContentManager qualifier.
 */
using static JALTETOR.SeasonalContentManager;

namespace JALTETOR.TitleData;

public class Data
{
    public ContentPack LiveContentID;

    public ContentPack TestContentID;

    public ContentPack DevContentID;
}

public class Data_Internal
{
    public string V;

    public int SCID;

    public int TSCID;

    public int DSCID;
}
