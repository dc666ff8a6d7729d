// Stand-in for PlayfulSystems.Expressive's Expression, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PlayfulSystems.Expressive
{
    /// <summary>
    /// An arithmetic formula such as "p=500/(x+1)": numbers, named variables, + - * /, unary minus
    /// and brackets. A leading "name=" names the result; casting to float evaluates it.
    /// </summary>
    public class Expression
    {
        readonly string _text;
        readonly Dictionary<string, float> _variables = new Dictionary<string, float>();
        int _pos;

        public Expression(string text)
        {
            _text = text.Replace(" ", "");
            int equals = _text.IndexOf('=');
            if (equals >= 0)
                _text = _text.Substring(equals + 1);
        }

        public float this[string variable]
        {
            set => _variables[variable] = value;
        }

        public static explicit operator float(Expression expression) => expression.Evaluate();

        float Evaluate()
        {
            _pos = 0;
            float value = ParseSum();
            if (_pos != _text.Length)
                throw new FormatException($"Unexpected '{_text[_pos]}' in expression '{_text}'.");
            return value;
        }

        float ParseSum()
        {
            float value = ParseProduct();
            while (_pos < _text.Length && (_text[_pos] == '+' || _text[_pos] == '-'))
                value = _text[_pos++] == '+' ? value + ParseProduct() : value - ParseProduct();
            return value;
        }

        float ParseProduct()
        {
            float value = ParseFactor();
            while (_pos < _text.Length && (_text[_pos] == '*' || _text[_pos] == '/'))
                value = _text[_pos++] == '*' ? value * ParseFactor() : value / ParseFactor();
            return value;
        }

        float ParseFactor()
        {
            if (_pos >= _text.Length)
                throw new FormatException($"Expression '{_text}' ends too early.");
            char c = _text[_pos];
            if (c == '-')
            {
                _pos++;
                return -ParseFactor();
            }
            if (c == '(')
            {
                _pos++;
                float inner = ParseSum();
                if (_pos >= _text.Length || _text[_pos] != ')')
                    throw new FormatException($"Missing ')' in expression '{_text}'.");
                _pos++;
                return inner;
            }
            int start = _pos;
            if (char.IsDigit(c) || c == '.')
            {
                while (_pos < _text.Length && (char.IsDigit(_text[_pos]) || _text[_pos] == '.'))
                    _pos++;
                return float.Parse(_text.Substring(start, _pos - start), CultureInfo.InvariantCulture);
            }
            while (_pos < _text.Length && (char.IsLetterOrDigit(_text[_pos]) || _text[_pos] == '_'))
                _pos++;
            string name = _text.Substring(start, _pos - start);
            if (name.Length == 0 || !_variables.TryGetValue(name, out float variable))
                throw new FormatException($"Unknown variable '{name}' in expression '{_text}'.");
            return variable;
        }
    }
}
