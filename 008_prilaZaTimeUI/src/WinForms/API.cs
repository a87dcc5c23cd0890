/*
 * Holds static state shared through a COM-visible class: the logged-in employee id and
 * configuration. WindowHandle wraps an integer window handle as an IWin32Window for WinForms APIs
 * that take an owner.
 */
using prilaZa.Time.Common.Contracts;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace prilaZa.Time.UI.WinForms
{
    [ClassInterface(ClassInterfaceType.AutoDispatch), ComVisible(true)]
    public class API
    {
        public static int LoggedInEmployeeId { get; set; }
        public static IConfiguration Config { get; set; }

    }


    class WindowHandle : IWin32Window
    {
        public WindowHandle(int handle)
        {
            Handle = new IntPtr(handle);
        }

    public IntPtr Handle { get; }
    }

}
