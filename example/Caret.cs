/*
 * Puts a text box's caret at the index given in the second argument, then prints the position
 * TextUtil reads back from the box's handle.
 */
namespace FocusTalkUIA.Example
{
    using System;
    using System.Windows.Forms;

    public class Caret
    {
        public static void Main(string[] args)
        {
            var box = new TextBox { Text = args[0] };
            // Reading Handle creates the native window, so the box exists before the caret is set.
            IntPtr hWnd = box.Handle;
            box.SelectionStart = Int32.Parse(args[1]);
            Console.WriteLine(new TextUtil().GetCaretPosition(hWnd));
        }
    }
}
