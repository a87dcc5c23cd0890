/*
 * Gives access to a dialog view's accept and cancel buttons.
 */
using System.Windows.Forms;

namespace prilaZa.Time.UI.WinForms.Views
{
  public interface IDialogView
  {
    IButtonControl AcceptButton { get; }
    IButtonControl CancelButton { get; }
  }
}
