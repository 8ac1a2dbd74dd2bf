// Stand-in for UI Automation, which Mono lacks: an element is the Windows Forms control of a
// handle in this process, and a text box gives the start of its selection through a TextPattern.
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

        public bool TryGetCurrentPattern(AutomationPattern pattern, out object patternObject)
        {
            var box = control as TextBoxBase;
            patternObject = box == null ? null : new TextPattern { box = box };
            return box != null;
        }
    }

    public class TextPattern
    {
        public static readonly AutomationPattern Pattern = new AutomationPattern();
        internal TextBoxBase box;

        public TextPatternRange DocumentRange
        {
            get { return new TextPatternRange(0); }
        }

        public TextPatternRange[] GetSelection()
        {
            return new[] { new TextPatternRange(box.SelectionStart) };
        }
    }
}

namespace System.Windows.Automation.Text
{
    public enum TextPatternRangeEndpoint
    {
        Start
    }

    public class TextPatternRange
    {
        private int start;

        internal TextPatternRange(int start)
        {
            this.start = start;
        }

        public int CompareEndpoints(TextPatternRangeEndpoint endpoint, TextPatternRange targetRange,
            TextPatternRangeEndpoint targetEndpoint)
        {
            return start - targetRange.start;
        }
    }
}
