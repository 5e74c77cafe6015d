using System;

namespace WinCtls
{
    /// <summary>
    /// A control whose inner labels are translated through one lbltext entry of the text table,
    /// written as "name|text;name|text".
    /// </summary>
    public interface IText
    {
        string GetLableText();

        void SetLableText(string NameAndTexts);
    }
}
