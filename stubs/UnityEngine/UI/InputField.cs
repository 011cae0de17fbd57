// Stand-in for Unity's uGUI InputField (no Unity here, there is no keyboard): the text with its content
// type's character rules, onValueChanged and onEndEdit, and the onValidateInput hook for typed characters.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class InputField : Selectable
    {
        public enum ContentType { Standard, Autocorrected, IntegerNumber, DecimalNumber, Alphanumeric, Name, EmailAddress, Password, Pin, Custom }
        public enum InputType { Standard, AutoCorrect, Password }
        public enum CharacterValidation { None, Integer, Decimal, Alphanumeric, Name, EmailAddress }
        public enum LineType { SingleLine, MultiLineSubmit, MultiLineNewline }

        public delegate char OnValidateInput(string text, int charIndex, char addedChar);
        public class SubmitEvent : UnityEvent<string> { }
        public class OnChangeEvent : UnityEvent<string> { }

        [SerializeField] protected string m_Text = string.Empty;
        [SerializeField] private ContentType m_ContentType = ContentType.Standard;
        [SerializeField] private InputType m_InputType = InputType.Standard;
        [SerializeField] private CharacterValidation m_CharacterValidation = CharacterValidation.None;
        [SerializeField] private LineType m_LineType = LineType.SingleLine;
        [SerializeField] private SubmitEvent m_OnEndEdit = new SubmitEvent();
        [SerializeField] private OnChangeEvent m_OnValueChanged = new OnChangeEvent();
        private OnValidateInput m_OnValidateInput;

        public SubmitEvent onEndEdit { get { return m_OnEndEdit; } set { m_OnEndEdit = value; } }
        public OnChangeEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        public OnValidateInput onValidateInput { get { return m_OnValidateInput; } set { m_OnValidateInput = value; } }

        public LineType lineType
        {
            get { return m_LineType; }
            set
            {
                m_LineType = value;
                if (value != LineType.SingleLine && m_ContentType != ContentType.Standard && m_ContentType != ContentType.Autocorrected)
                    m_ContentType = ContentType.Custom;
            }
        }

        // Each content type stands for a character rule and a line type, as in Unity.
        public ContentType contentType
        {
            get { return m_ContentType; }
            set
            {
                m_ContentType = value;
                switch (value)
                {
                    case ContentType.Standard: m_InputType = InputType.Standard; m_CharacterValidation = CharacterValidation.None; break;
                    case ContentType.Autocorrected: m_InputType = InputType.AutoCorrect; m_CharacterValidation = CharacterValidation.None; break;
                    case ContentType.IntegerNumber: m_LineType = LineType.SingleLine; m_InputType = InputType.Standard; m_CharacterValidation = CharacterValidation.Integer; break;
                    case ContentType.DecimalNumber: m_LineType = LineType.SingleLine; m_InputType = InputType.Standard; m_CharacterValidation = CharacterValidation.Decimal; break;
                    case ContentType.Alphanumeric: m_LineType = LineType.SingleLine; m_InputType = InputType.Standard; m_CharacterValidation = CharacterValidation.Alphanumeric; break;
                    case ContentType.Name: m_LineType = LineType.SingleLine; m_InputType = InputType.Standard; m_CharacterValidation = CharacterValidation.Name; break;
                    case ContentType.EmailAddress: m_LineType = LineType.SingleLine; m_InputType = InputType.Standard; m_CharacterValidation = CharacterValidation.EmailAddress; break;
                    case ContentType.Password: m_LineType = LineType.SingleLine; m_InputType = InputType.Password; m_CharacterValidation = CharacterValidation.None; break;
                    case ContentType.Pin: m_LineType = LineType.SingleLine; m_InputType = InputType.Password; m_CharacterValidation = CharacterValidation.Integer; break;
                }
            }
        }

        // Setting the text keeps only the characters the content type allows.
        public string text
        {
            get { return m_Text; }
            set
            {
                value = value ?? "";
                if (m_LineType == LineType.SingleLine) value = value.Replace("\n", "").Replace("\r", "");
                // Unity's setter calls onValidateInput in place of Validate when it is set, and it
                // appends the character the validator returns. This stub never calls
                // onValidateInput and keeps each character as given.
                if (m_CharacterValidation != CharacterValidation.None)
                {
                    var sb = new System.Text.StringBuilder();
                    foreach (char c in value)
                        if (Validate(sb.ToString(), sb.Length, c) != 0) sb.Append(c);
                    value = sb.ToString();
                }
                if (m_Text == value) return;
                m_Text = value;
                m_OnValueChanged.Invoke(m_Text);
            }
        }

        // '\0' rejects the character.
        protected char Validate(string text, int pos, char ch)
        {
            switch (m_CharacterValidation)
            {
                case CharacterValidation.Integer:
                case CharacterValidation.Decimal:
                    if (ch >= '0' && ch <= '9') return ch;
                    if (ch == '-' && pos == 0 && !text.Contains("-")) return ch;
                    if (ch == '.' && m_CharacterValidation == CharacterValidation.Decimal && !text.Contains(".")) return ch;
                    return '\0';
                case CharacterValidation.Alphanumeric:
                    // Unity accepts only ASCII A–Z, a–z and 0–9 here. char.IsLetterOrDigit also
                    // passes letters and digits of other scripts, such as 'é'.
                    return char.IsLetterOrDigit(ch) ? ch : '\0';
                case CharacterValidation.Name:
                    // Unity's Name rule also fixes case: a letter at the start or after a space
                    // becomes upper case, and a letter after anything other than a space or
                    // apostrophe becomes lower case. Here letters keep their case.
                    if (char.IsLetter(ch)) return ch;
                    if ((ch == ' ' || ch == '\'') && pos > 0 && text[pos - 1] != ' ' && text[pos - 1] != '\'') return ch;
                    return '\0';
                case CharacterValidation.EmailAddress:
                    if (char.IsLetterOrDigit(ch) || "!#$%&'*+-/=?^_`{|}~".IndexOf(ch) >= 0) return ch;
                    if (ch == '@' && !text.Contains("@")) return ch;
                    if (ch == '.' && pos > 0 && text[pos - 1] != '.') return ch;
                    return '\0';
            }
            return ch;
        }
    }
}
