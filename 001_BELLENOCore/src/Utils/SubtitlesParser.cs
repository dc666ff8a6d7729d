/*
 * Holds the state of one subtitle parse: a configuration that stays fixed for the parser's
 * lifetime, running totals of displayable, markup and non-vocal-audio characters and of display
 * time, the source text, and two subtitle lists, one staging and one final. The markup characters
 * and the line-feed and time-code tables are static, so every instance shares them. As written,
 * GetFinalSubTitleIndexAtTime returns 0, and GetAtTime returns false with a default subtitle and
 * index 0.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;

namespace BELLENO.Core.Utils
{
    public class SubtitlesParser
    {
        /// <summary>
        /// Members take the implicit values 0, 1 and 2 from their order, so reordering them changes
        /// those values.
        /// </summary>
        private enum EReadState
        {
            Index,      // Needs to be first (0)
            Time,       // Needs to be second (1)
            Text,       // Needs to be third (2)
        }

        /// <summary>
        /// GetCharsMetaData maps a char array to an array of these values.
        /// </summary>
        private enum ECharsMetaData
        {
            BodyText,               // Displayable body text
            BreakingPunctutation,   // Punctuation character which should break lines
            WhiteSpace,             // White space
            MarkupModeStart,        // Markup start mode chars
            MarkupModeEnd,          // Markup end mode chars
        }

        /// <summary>
        /// Static and readonly, so every parser shares one copy of each, and each can be assigned
        /// only while the type initialises.
        /// </summary>
        private static readonly string[] _lineFeed;
        private static readonly string[] _timeCode;
        private static readonly char _markupCharStart;
        private static readonly char _markupCharEnd;
        private static readonly char _markupCharModeEnd;
        private static readonly string _nonVocalAudioMarkupStart;
        private static readonly string _nonVocalAudioMarkupEnd;
        private static readonly char[] _nonVocalAudioMarkupStartChars;
        private static readonly char[] _nonVocalAudioMarkupEndChars;

        /// <summary>
        /// Readonly, so only a constructor or initialiser can set it, and the parser keeps one
        /// configuration for its whole lifetime.
        /// </summary>
        private readonly SubtitlesParserConfig _config;

        /// <summary>
        /// Per-instance running totals, which start at zero for each new parser.
        /// </summary>
        private int _displayableCharacterCountTotal = 0;
        private int _markupCharacterCountTotal = 0;
        private int _nonVocalAudioCharacterCountTotal = 0;
        private float _displayDurationTotal = 0.0f;
        private float _displayDurationNonVocalAudio = 0.0f;
        private bool _bContainsNonVocalAudioErrors = false;
        private string _originalText;
        private string _reportingTermStr;
        private string _languageCode;

        /// <summary>
        /// Only the list references are readonly; items can still be added to, removed from or
        /// cleared out of both lists.
        /// </summary>
        private readonly List<StagingSubtitle> _stagingSubtitles;
        private readonly List<Subtitle> _finalSubtitles;

        public int GetFinalSubTitleIndexAtTime(float time)
        {
            return 0;
        }

        public bool GetAtTime(float time, out Subtitle result, out int index)
        {
            result = default(Subtitle);
            index = 0;
            return false;
        }

        private void ProcessParserOriginal(TextAsset textAsset, float displayDuration)
        {

        }

        private void ProcessParserSimple(TextAsset textAsset, float displayDuration)
        {

        }

        private void ProcessParserMethod1(TextAsset textAsset, float displayDuration)
        {

        }

        private void CreateStagingSubTitles(string text)
        {

        }

        private void ExtractSuggestedStartTimes()
        {

        }

        private void CreateStagingDisplayTextItems()
        {

        }

        private void CreateFinalDisplayTextItems()
        {

        }

        private void MoveStagingLinesToFinal(StagingSubtitle sst, List<string> stagingLines, int numStringsToMove)
        {

        }

        private string Concatenate(List<string> lines)
        {
            return null;
        }

        private bool IsPunctuationBreakingChar(char ch)
        {
            return false;
        }

        private ECharsMetaData[] GetCharsMetaData(char[] chars)
        {
            return null;
        }

        private List<string> SplitStringByCharacterCount(string inputStr, int numCharacters)
        {
            return null;
        }

        private static bool GetNonVocalAudioCharacterCountAndDuration(string lineText, out string nvaStr, out float nvaDuration)
        {
            nvaStr = string.Empty;
            nvaDuration = 0.0f;
            
            return false;
        }

        /// <summary>
        /// With startIndex left out, counting starts at index 0; the char[] overload below takes
        /// the same default.
        /// </summary>
        private int GetDisplayableCharacterCount(string inputStr, int startIndex = 0)
        {
            return 0;
        }

        private int GetDisplayableCharacterCount(char[] chars, int startIndex = 0)
        {
            return 0;
        }

        private int GetIndexForDisplayableCharacterCount(char[] chars, int startIndex, int numCharacters)
        {
            return 0;
        }

        private int GetIndexForDisplayableCharacterCountV2(char[] chars, int startIndex, int numCharacters)
        {
            return 0;
        }

        private bool GetNumMarkupCharactersAtIndex(char[] chars, int startIndex, out int numMarkupChars)
        {
            numMarkupChars = 0;
            return false;
        }

        /// <summary>
        /// Callers may leave out the two [Optional] strings. A call with only three arguments binds
        /// to the instance overload above, because C# prefers a candidate that leaves no optional
        /// parameter unfilled.
        /// </summary>
        private static bool GetNumMarkupCharactersAtIndex(char[] chars, int startIndex, out int numMarkupChars, [Optional] string errorLanguageCode, [Optional] string errorTermStr)
        {
            numMarkupChars = 0;
            return false;
        }

        private static string CharToString(char[] chars)
        {
            return null;
        }

        private List<string> SplitStringByTMPro(string originalText)
        {
            return null;
        }

        private void UpdateCharacterCountsAndDurations()
        {

        }

        private void RemoveDisplayTextNonDisplayableMarkup()
        {

        }

        private void RemoveDisplayTextNonDisplayableMarkupNonVocalAudio()
        {

        }

        private void DetermineStartTimes()
        {

        }

        private void CreateFinalSubtitles()
        {

        }

        private string ConditionFinalTextLine(string inStr)
        {
            return null;
        }

        // Log methods
        private void LogAllSubtitleData()
        {

        }

        private void LogSeparator()
        {

        }

        private void LogStagingSubtitlesData()
        {

        }

        private void LogFinalSubtitlesData()
        {

        }
    }
}
