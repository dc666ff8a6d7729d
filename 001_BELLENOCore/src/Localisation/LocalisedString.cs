using System;
using System.Collections.Generic;
using UnityEngine;

namespace BELLENO.Core.Localisation
{
    /// <summary>
    /// A localisation term (Key) that resolves to the current language's text through the
    /// localisation tables. Parameters replace their {[NAME]} tokens in the resolved text.
    /// </summary>
    [Serializable]
    public class LocalisedString
    {
        [SerializeField] private string _key;
        [SerializeField] private string _owner;
        private Dictionary<string, string> _parameters;
        private Dictionary<string, string> _tokens;

        public LocalisedString()
        {
        }

        /// <summary>
        /// Reusable strings for filling tokens: Get hands out an empty one, Return takes it back.
        /// </summary>
        public static readonly TokenStringPool TokenPool = new TokenStringPool();

        public class TokenStringPool
        {
            private readonly Stack<LocalisedString> _free = new Stack<LocalisedString>();

            public LocalisedString Get() => _free.Count > 0 ? _free.Pop() : new LocalisedString();

            public void Return(LocalisedString localisedString)
            {
                if (localisedString == null)
                    return;
                localisedString._key = null;
                localisedString._owner = null;
                localisedString._parameters = null;
                localisedString._tokens = null;
                _free.Push(localisedString);
            }
        }

        public LocalisedString(string key)
        {
            _key = key;
        }

        public LocalisedString(LocalisedTerm term) : this(term.Term)
        {
        }

        public LocalisedString(string key, string owner)
        {
            _key = key;
            _owner = owner;
        }

        public LocalisedString(string key, Dictionary<string, string> parameters)
        {
            _key = key;
            _parameters = parameters;
        }

        public string Key { get => _key; set => _key = value; }

        /// <summary>
        /// Sets the value that fills "{[name]}" in the text.
        /// </summary>
        public void SetParameter(string name, string value)
        {
            if (_parameters == null)
                _parameters = new Dictionary<string, string>();
            _parameters[name] = value;
            _onLocalisationTagValueChanged?.Invoke();
        }

        /// <summary>
        /// Adds a token (written as it stands in the text, e.g. "{Num}") and the value that fills it.
        /// </summary>
        public void AddToken(string token, string value)
        {
            if (_tokens == null)
                _tokens = new Dictionary<string, string>();
            _tokens.Add(token, value);
        }

        /// <summary>
        /// Sets the value that fills the token, whether or not it was added before.
        /// </summary>
        public void ReplaceToken(string token, string value)
        {
            if (_tokens == null)
                _tokens = new Dictionary<string, string>();
            _tokens[token] = value;
        }

        [NonSerialized] private UnityEngine.Events.UnityEvent _onLocalisationTagValueChanged;

        /// <summary>
        /// Raised when a parameter's value changes, so shown texts can be refreshed.
        /// </summary>
        public UnityEngine.Events.UnityEvent OnLocalisationTagValueChanged => _onLocalisationTagValueChanged ??= new UnityEngine.Events.UnityEvent();

        /// <summary>
        /// The resource that owns the term.
        /// </summary>
        public string Owner { get => _owner; set => _owner = value; }

        public bool IsEmpty => string.IsNullOrEmpty(_key);

        /// <summary>
        /// The text of the term in the current language; the key itself when the term has no
        /// translation, and an empty string when there is no key.
        /// </summary>
        public string GetLocalisedString()
        {
            if (string.IsNullOrEmpty(_key))
                return string.Empty;

            string localisedText = I2.Loc.LocalizationManager.GetTranslation(_key);
            if (string.IsNullOrEmpty(localisedText))
                localisedText = _key;

            if (_parameters != null)
                foreach (var parameter in _parameters)
                    localisedText = localisedText.Replace("{[" + parameter.Key + "]}", parameter.Value);

            if (_tokens != null)
                foreach (var token in _tokens)
                    localisedText = localisedText.Replace(token.Key, token.Value);

            return localisedText;
        }

        /// <summary>
        /// The tokens written in the text in the current language ("{Num}"; parameters, written
        /// "{[name]}", are no tokens).
        /// </summary>
        public string[] Tokens
        {
            get
            {
                string localisedText = string.IsNullOrEmpty(_key) ? null : I2.Loc.LocalizationManager.GetTranslation(_key);
                if (string.IsNullOrEmpty(localisedText))
                    localisedText = _key ?? string.Empty;
                var tokens = new List<string>();
                foreach (System.Text.RegularExpressions.Match match in System.Text.RegularExpressions.Regex.Matches(localisedText, @"\{[^{}\[\]]+\}"))
                {
                    if (!tokens.Contains(match.Value))
                        tokens.Add(match.Value);
                }
                return tokens.ToArray();
            }
        }

        /// <summary>
        /// The text with each token filled by the value given for it; tokens given no value keep
        /// the ones added to this string.
        /// </summary>
        public string ToStringFormatted(Dictionary<string, string> values)
        {
            if (values == null || values.Count == 0)
                return GetLocalisedString();
            var formatted = new LocalisedString(_key, _parameters == null ? null : new Dictionary<string, string>(_parameters));
            if (_tokens != null)
                foreach (var token in _tokens)
                    formatted.ReplaceToken(token.Key, token.Value);
            foreach (var value in values)
                formatted.ReplaceToken(value.Key, value.Value);
            return formatted.GetLocalisedString();
        }

        /// <summary>
        /// The text with count filling its "{[COUNT]}" token.
        /// </summary>
        public string Get(int count) => GetLocalisedString().Replace("{[COUNT]}", count.ToString());

        public override string ToString() => GetLocalisedString();

        public static implicit operator string(LocalisedString localisedString) => localisedString?.GetLocalisedString();
    }
}
