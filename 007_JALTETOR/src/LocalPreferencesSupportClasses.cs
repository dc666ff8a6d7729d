/*
 * Supplies the per-class seed and the byte transform that encode and decode the preferences'
 * stored blocks.
 */
using System;
using System.Collections.Generic;

namespace JALTETOR
{
    public partial class LocalPreferences
    {
        private static int CreateHashSeed(string name) => BELLENO.Core.GOOSE.StringHashExtensions.GetStableHash(name);

        private class ObfuscationHelper
        {
            public ObfuscationHelper(int seed)
            {
                _seed = seed;
            }

            /// <summary>
            /// Starts a fresh generator from the same seed on each call and XORs each byte with a
            /// value from 1 to 254, so every byte changes and a second call on the result restores
            /// the input.
            /// </summary>
            public void Transform(IList<byte> data)
            {
                var random = CreateRandomGenerator();
                for (int i = 0; i < data.Count; i++)
                {
                    data[i] ^= (byte)random.Next(1, 255);
                }
            }

            private System.Random CreateRandomGenerator()
            {
                return new System.Random(_seed);
            }

            private readonly int _seed;
        }
    }
}
