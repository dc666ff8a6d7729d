/*
 * Data types for subtitle handling: a parser choice, finished subtitles, staging records for text
 * being split into display lines, a choice of splitting method and per-language character counts.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.Profiling;
using SharpConfig;
using BELLENO.Core.Logging;

namespace BELLENO.Core.Utils
{
    /// <summary>
    /// The values are explicit, so stored numbers keep their meaning even if members are reordered.
    /// </summary>
    public enum SubtitlesParserType
    {
        None= 0,
        Original = 1,
        Simple = 2, 
        Method1 = 3,
    }

    public class Subtitle
    {
        public readonly float    From, To;
        public readonly string[] TextItems;
        public readonly int[]    TextItemDCCs;
        public readonly bool     CreatedByParentSplit;
    }

    public class StagingSubtitle
    {
        public string           _originalText;
        /// <summary>
        /// Finished lines carry their own displayable counts, while the staging list holds bare
        /// strings.
        /// </summary>
        public List<DisplayLine> _finalDisplayLines;
        public List<string>     _stagingDisplayLines;
        public float            _suggestedStartTime;
        public float            _finalStartTime;
        public float            _nonVocalAudioDuration;
        /// <summary>
        /// Displayable, non-vocal audio and markup characters are counted in separate fields.
        /// </summary>
        public int              _displayableCharacterCount;
        public int              _nonVocalAudioCharacterCount;
        public int              _markupCharacterCount;
        public bool             _bSplitParent;
        public bool             _bSplitChild;
        public bool             _bContainsNonVocalAudio;
    }

    public class DisplayLine
    {
        public string   _lineText;
        public int      _displayableCharacterCount;
    }

    public enum DisplayTextSplittingMethod
    {
        CharacterCount = 0,
        TMPro = 1
    }

    /// <summary>
    /// Serializable, so Unity can store lists of these pairs of a language code and a count.
    /// </summary>
    [System.Serializable]
    public struct LanguageCharacterCountItem
    {
        public string LanguageCode;
        public int CharacterCount;
    }
}
