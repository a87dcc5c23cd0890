/*
 * Marks a form view that is set up by asynchronous initialization.
 */
using System.Threading.Tasks;

namespace prilaZa.Time.UI.WinForms.Views
{
  public interface IFormView
  {
    Task InitializeAsync();
  }
}
