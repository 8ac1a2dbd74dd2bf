/*
 * Reports where the caret sits in a window's text through UI Automation, for COM callers using the
 * registered TextUtil class. GetCaretPosition resolves the handle to an automation element, reads
 * its text pattern and selection, and compares the first selection's start with the document's
 * start. Failures come back as -1, and each step is appended to a log file.
 */
namespace FocusTalkUIA
{
    using System.Windows.Automation;
    using System.Windows.Automation.Text;
    using System;
    using System.Runtime.InteropServices;

    public interface IFoo
    {
        int GetCaretPosition(IntPtr hWnd);
    }

    public class Foo : IFoo
    {
        public Foo()
        {
        }

        public int GetCaretPosition(IntPtr hWnd)
        {
            // Returns zero for every handle without querying the window.
            return 0;
        }
    }

    [Guid("EE813B1C-FD90-4275-B7B5-AE7DDD1E23C7")]
    public interface ITextUtil
    {
        int GetCaretPosition(IntPtr hWnd);
    }

    [Guid("7381A03F-1C5B-42d5-9CF3-ABACE19BC93C"),
    ClassInterface(ClassInterfaceType.None),
    ProgId("FocusTalkUIA.TextUtil")]
    public class TextUtil : ITextUtil
    {
        private void debug_log(string sMsg)
        {
            // The writer opens in append mode, so successive calls accumulate in one log file in
            // the temp folder.
            var w = new System.IO.StreamWriter(System.IO.Path.GetTempPath() + "FocusTalk.log", true);
            w.WriteLine(sMsg);
            w.Flush();
            w.Close();
        }

        public int GetCaretPosition(IntPtr hWnd)
        {
            debug_log(String.Format("GetCaretPosition hWnd[{0}]", hWnd));

            AutomationElement targetApp = AutomationElement.FromHandle(hWnd);
            // The boolean result is ignored; an unsupported pattern leaves oPattern null, the cast
            // below yields null, and the method returns -1.
            targetApp.TryGetCurrentPattern(TextPattern.Pattern, out object oPattern);
            TextPattern tpTxtInput = oPattern as TextPattern;

            debug_log(String.Format("GetCaretPosition targetApp[{0}] tpTxtInput[{1}]",
                targetApp, tpTxtInput));
            if (tpTxtInput == null)
            {
                return -1;
            }
            TextPatternRange tpDocument = tpTxtInput.DocumentRange;
            TextPatternRange[] tpSelRanges = tpTxtInput.GetSelection();
            debug_log(String.Format("GetCaretPosition tpDocument[{0}] tpSelRanges[{1}]",
                tpDocument, tpSelRanges));

            // Only the first selection range counts, and an empty selection array yields -1.
            int iPoint = tpSelRanges.Length == 0 ? -1 : tpSelRanges[0].CompareEndpoints(
                TextPatternRangeEndpoint.Start,
                tpDocument,
                TextPatternRangeEndpoint.Start
            );

            debug_log(String.Format("GetCaretPosition iPoint[{0}]", iPoint));
            return iPoint;
        }
    }
}
