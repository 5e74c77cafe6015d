using System;

namespace WinCtls
{
    /// <summary>
    /// How a MyLable draws its text.
    /// </summary>
    public enum TextStyle
    {
        Normal = 0,
        Shadow,
        SymbolLeft
    }

    /// <summary>
    /// The mouse state of an item drawn by a control.
    /// </summary>
    public enum ControlState
    {
        Normal = 0,
        Hover,
        Pressed
    }

    /// <summary>
    /// Which corners of a control are rounded.
    /// </summary>
    public enum RoundStyle
    {
        None = 0,
        All,
        TopLeftAndBottomLeft,
        DiagRight
    }
}
