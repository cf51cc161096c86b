using System;

namespace DorbeVex.UI.ValidatorControls
{
    /// <summary>
    /// Character classes a CharEnumCondition accepts; Any accepts every character.
    /// </summary>
    [Flags]
    public enum AllowedSymbols
    {
        Any = 0,
        Letters = 1,
        EnLetters = 2,
        NoEnLetters = 4,
        Digits = 8,
        Custom = 16,
        Other = 32
    }
}
