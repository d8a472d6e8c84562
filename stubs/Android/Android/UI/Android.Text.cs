// Stand-in of Mono.Android's Android.Text: text-change events, input types and the length filter.
using System;
using System.Collections.Generic;

namespace Android.Text
{
    /// <summary>
    /// Text is the whole new text (a string, so Text.ToString() gives it as on Android).
    /// </summary>
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after)
        {
            Text = text;
            Start = start;
            BeforeCount = before;
            AfterCount = after;
        }

        public IEnumerable<char> Text { get; private set; }
        public int Start { get; private set; }
        public int BeforeCount { get; private set; }
        public int AfterCount { get; private set; }
    }

    [Flags]
    public enum InputTypes
    {
        Null = 0,
        ClassText = 1,
        ClassNumber = 2,
        ClassPhone = 3,
        ClassDatetime = 4,
        TextVariationEmailAddress = 32,
        TextVariationPassword = 128,
        TextFlagMultiLine = 131072,
        NumberFlagSigned = 4096,
        NumberFlagDecimal = 8192
    }

    public interface IInputFilter
    {
    }

    /// <summary>
    /// Keeps a text view's text to at most Max characters.
    /// </summary>
    public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
    {
        public InputFilterLengthFilter(int max)
        {
            Max = max;
        }

        public int Max { get; private set; }
    }
}
