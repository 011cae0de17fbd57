/*
 * InputField that drops surrogate characters, such as most emoji, as they are typed.
 */
using UnityEngine.UI;
using System.Globalization;

public class InputFieldEx : InputField
{
    protected override void Awake()
    {
        base.Awake();
        this.onValidateInput += ValidateRemojiInput;
    }

    public static char ValidateRemojiInput(string text, int charIndex, char addedChar)
    {
        //过滤Emoji输入
        if (char.GetUnicodeCategory(addedChar) == UnicodeCategory.Surrogate)
        {
            // Returning '\0' makes InputField discard the character.
            return '\0';
        }
        else
        {
            return addedChar;
        }
    }
}
