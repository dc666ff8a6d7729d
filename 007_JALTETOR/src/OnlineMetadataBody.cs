/*
 * Holds one player's online metadata, serialized with MessagePack: last level, visibility flag,
 * per-university entries, metagame totals and optional remix data. Validate sends five custom
 * strings through the online filter in one request, writes the filtered ones back, recomputes the
 * metagame from Univs, and reports through its callback only after that.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core;

namespace JALTETOR;

//Serialized with MessagePack. All types must be supported by MessagePack serializing library.
public class OnlineMetadataBody : IOnlineMetadataBody
{
    public const int VERSION = 2;

    public int LastLvl;
    public bool Visibility;

    public List<OnlineMetadataUniversity> Univs = new List<OnlineMetadataUniversity>();
    /// <summary>
    /// Validate reads CustomThemeName from it whenever Univs is non-null, so it must be set by
    /// then.
    /// </summary>
    public OnlineMetadataMetagame Metagame;

    public OnlineMetadataRemix Remix;


    public IOnlineMetadataBody Upgrade()
    {
        return null;
    }

    public int TryGetUniversityData(LevelLiteConfig levelConfig, out OnlineMetadataUniversity data)
    {
        return this.TryGetUniversityData(levelConfig.UniqueID, out data);
    }

    /// <summary>
    /// Returns the index of the first entry with a matching LevelID, e.g. levels [4, 7] and levelID
    /// 7 give 1; gives -1 and null data when none matches or Univs is null.
    /// </summary>
    public int TryGetUniversityData(int levelID, out OnlineMetadataUniversity data)
    {
        if (this.Univs != null)
        {
            foreach (OnlineMetadataUniversity univ in this.Univs)
            {
                if (univ.LevelID == levelID)
                {
                    data = univ;
                    return this.Univs.IndexOf(univ);
                }
            }
        }

        data = null;
        return -1;
    }

    public void Validate(Action<bool> callback)
    {
        bool localValidity = false;

        if (this.Univs != null)
        {
            localValidity = true;

            if (!string.IsNullOrEmpty(this.Metagame.CustomThemeName))
            {
                // This order fixes the indices read back below; string.Join writes a null remix
                // field as an empty line, so five parts still come back.
                List<string> texts = new List<string>(3)
                {
                    this.Metagame.CustomThemeName,
                    this.Metagame.CustomWeatherName,
                    this.Metagame.CustomBalloonName,
                    this.Remix?.Username,
                    this.Remix?.ContinentName,
                };

                Online.FilterString(string.Join("\n", texts), (success, filteredString) =>
                {
                    string[] filtered = filteredString?.Split('\n');

                    if (success && filtered != null && filtered.Length >= 5)
                    {
                        // if there were any changes after filtering,
                        //   then the metagame object is invalid, so
                        //   we'll recalculate it.
                        this.Metagame.CustomThemeName = filtered[0];
                        this.Metagame.CustomWeatherName = filtered[1];
                        this.Metagame.CustomBalloonName = filtered[2];

                        if (this.Remix != null)
                        {
                            this.Remix.Username = filtered[3];
                            this.Remix.ContinentName = filtered[4];
                        }

                        // Recalculating from Univs refreshes the totals derived from the
                        // university list and keeps the filtered names.
                        this.Metagame.Update(this.Univs);
                    }
                    else
                    {
                        UnityEngine.Debug.Log("Online filter request failed!");
                    }

                    // Runs on both branches, so a failed filter still reports true; the outer
                    // method has returned by then.
                    callback(true);
                });

                // Skips the synchronous callback below, which would report before filtering is
                // done.
                return;
            }
        }

        // nothing has custom strings, dont bother
        callback(localValidity);
    }
}
