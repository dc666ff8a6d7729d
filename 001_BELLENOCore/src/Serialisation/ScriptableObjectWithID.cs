/*
 * Gives every ScriptableObject derived from it a serialised integer ID. The ID can be read and
 * written through ID and read as text through GUID.
 */
using UnityEngine;

namespace BELLENO.Core.Serialisation
{
    public class ScriptableObjectWithID : ScriptableObject, IObjectWithID
    {
        /// <summary>
        /// SerializeField makes Unity save the private _id with the asset, so a value set through
        /// ID is stored once the asset is saved.
        /// </summary>
        [SerializeField]
        private int _id;
        public int ID
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }
        /// <summary>
        /// The ID as text, for messages that name the asset.
        /// </summary>
        public string GUID => _id.ToString();
        public static string LookupAssetName(int id)
        {
            return null;
        }
        public static T Clone<T>(T scriptableObject) where T : ScriptableObject
        {
            return null;
        }
    }
}
