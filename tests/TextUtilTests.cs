/*
 * Checks that TextUtil reports a text box's caret as the start of its selection, and -1 for a
 * window without text.
 */
namespace FocusTalkUIA.Tests
{
    using System;
    using System.Windows.Forms;
    using Xunit;

    public class TextUtilTests
    {
        [Fact]
        public void CaretIsStartOfSelection()
        {
            var box = new TextBox { Text = "hello world" };
            IntPtr hWnd = box.Handle;
            // Selects five characters from index 3, so the selection ends at 8, but 3 is expected.
            box.Select(3, 5);
            Assert.Equal(3, new TextUtil().GetCaretPosition(hWnd));
        }

        [Fact]
        public void WindowWithoutTextPatternGivesMinusOne()
        {
            IntPtr hWnd = new Button().Handle;
            Assert.Equal(-1, new TextUtil().GetCaretPosition(hWnd));
        }
    }
}
