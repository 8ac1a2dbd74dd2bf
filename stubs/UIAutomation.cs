// Stand-in for UI Automation, which Mono lacks: an element is the Windows Forms control of a
// handle in this process, and a text box gives its text and selection as a TextPattern.
namespace System.Windows.Automation
{
    using System.Windows.Automation.Text;
    using System.Windows.Forms;

    public class AutomationPattern
    {
    }

    public class AutomationElement
    {
        private Control control;

        public static AutomationElement FromHandle(IntPtr hWnd)
        {
            return new AutomationElement { control = Control.FromHandle(hWnd) };
        }

        public object GetCurrentPattern(AutomationPattern pattern)
        {
            var box = control as TextBoxBase;
            return box == null ? null : new TextPattern { box = box };
        }
    }

    public class TextPattern
    {
        public static readonly AutomationPattern Pattern = new AutomationPattern();
        internal TextBoxBase box;

        public TextPatternRange DocumentRange
        {
            get { return new TextPatternRange(0, box.TextLength); }
        }

        public TextPatternRange[] GetSelection()
        {
            int start = box.SelectionStart;
            return new[] { new TextPatternRange(start, start + box.SelectionLength) };
        }
    }
}

namespace System.Windows.Automation.Text
{
    public enum TextPatternRangeEndpoint
    {
        Start,
        End
    }

    public class TextPatternRange
    {
        private int start, end;

        internal TextPatternRange(int start, int end)
        {
            this.start = start;
            this.end = end;
        }

        public int CompareEndpoints(TextPatternRangeEndpoint endpoint, TextPatternRange targetRange,
            TextPatternRangeEndpoint targetEndpoint)
        {
            return Offset(endpoint) - targetRange.Offset(targetEndpoint);
        }

        private int Offset(TextPatternRangeEndpoint endpoint)
        {
            return endpoint == TextPatternRangeEndpoint.Start ? start : end;
        }
    }
}
