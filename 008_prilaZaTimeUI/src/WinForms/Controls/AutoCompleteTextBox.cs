using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace prilaZa.Time.UI.WinForms.Controls
{
  /// <summary>
  /// Text box that lists, while typing, the entries of AutoCompleteCustomSource starting with the
  /// typed text, also when Multiline (the built-in suggestion works only single-line). A click, or
  /// the arrow keys and Enter, put the chosen entry into the box; Escape closes the list.
  /// </summary>
  public class AutoCompleteTextBox : TextBox
  {
    private readonly ListBox _list = new ListBox();
    private bool _accepting;

    public AutoCompleteTextBox()
    {
      _list.IntegralHeight = false;
      _list.TabStop = false;
      _list.Visible = false;
      _list.MouseClick += (s, e) => Accept();
      _list.Leave += (s, e) => HideListUnlessFocused();
    }

    // Kept here, not passed on to TextBox, so no built-in suggestion list (Mono shows one also
    // when Multiline) opens beside this one.
    public new AutoCompleteMode AutoCompleteMode { get; set; }
    public new AutoCompleteSource AutoCompleteSource { get; set; }
    public new AutoCompleteStringCollection AutoCompleteCustomSource { get; set; } = new AutoCompleteStringCollection();

    protected override void OnTextChanged(EventArgs e)
    {
      base.OnTextChanged(e);
      var matches = _accepting || !Focused || AutoCompleteMode == AutoCompleteMode.None ||
        AutoCompleteSource != AutoCompleteSource.CustomSource || Text.Length == 0 || TopLevelControl == null
        ? new string[0]
        : AutoCompleteCustomSource.Cast<string>()
          .Where(s => s.StartsWith(Text, StringComparison.CurrentCultureIgnoreCase) && s != Text).ToArray();
      if(matches.Length == 0)
      {
        HideList();
        return;
      }

      // The list goes onto the top-level control, so the parent's bounds do not clip it.
      var host = TopLevelControl;
      if(_list.Parent != host)
      {
        host.Controls.Add(_list);
      }
      _list.Items.Clear();
      _list.Items.AddRange(matches);
      _list.Bounds = new Rectangle(host.PointToClient(PointToScreen(new Point(0, Height))),
        new Size(Width, _list.ItemHeight * Math.Min(matches.Length, 8) + 4));
      _list.Visible = true;
      _list.BringToFront();
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      if(_list.Visible)
      {
        switch(keyData)
        {
          case Keys.Down:
            _list.SelectedIndex = Math.Min(_list.SelectedIndex + 1, _list.Items.Count - 1);
            return true;
          case Keys.Up:
            _list.SelectedIndex = Math.Max(_list.SelectedIndex - 1, 0);
            return true;
          case Keys.Enter:
            if(_list.SelectedIndex >= 0)
            {
              Accept();
              return true;
            }
            HideList();
            break;
          case Keys.Escape:
            HideList();
            return true;
        }
      }
      return base.ProcessCmdKey(ref msg, keyData);
    }

    protected override void OnLeave(EventArgs e)
    {
      HideListUnlessFocused();
      base.OnLeave(e);
    }

    private void Accept()
    {
      if(_list.SelectedItem != null)
      {
        _accepting = true;
        Text = (string)_list.SelectedItem;
        _accepting = false;
        SelectionStart = Text.Length;
      }
      HideList();
      Focus();
    }

    private void HideListUnlessFocused()
    {
      // Clicking the list moves the focus from the box to the list: look once the focus has
      // settled, so the click still reaches the list.
      if(IsHandleCreated)
      {
        BeginInvoke((Action)(() =>
        {
          if(!IsDisposed && !Focused && !_list.Focused)
          {
            HideList();
          }
        }));
      }
    }

    private void HideList() => _list.Visible = false;

    protected override void Dispose(bool disposing)
    {
      if(disposing)
      {
        _list.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
