/*
 * Serializable pair of key and translation strings for a translation cache.
 */
using System;

namespace JALTETOR
{
  [Serializable]
  public struct TranslationCacheEntry
  {
    public string Key;
    public string Translation;
  }
}
