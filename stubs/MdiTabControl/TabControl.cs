// Stand-in for the third-party MdiTabControl package, which no package registry here serves: a tab
// control that hosts forms as tab pages, each titled with its form's text and with a button that
// closes the form. Closing a form, by code or by that button, removes its page and raises Close.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MdiTabControl
{
    public class TabControl : Panel
    {
        // Not a tab stop: Mono moves the focus out of a removed page before it resets the selected
        // index, and focusing these tabs then reads the removed page and throws.
        private readonly System.Windows.Forms.TabControl _tabs = new System.Windows.Forms.TabControl { Dock = DockStyle.Fill, TabStop = false };

        public TabControl()
        {
            TabPages = new TabPageCollection(_tabs);
            Controls.Add(_tabs);
        }

        public TabPageCollection TabPages { get; }

        public ToolStripRenderer MenuRenderer { get; set; }

        public Image TabCloseButtonImage { get; set; }

        public Image TabCloseButtonImageDisabled { get; set; }

        public Image TabCloseButtonImageHot { get; set; }
    }

    public class TabPageCollection : IEnumerable
    {
        private readonly System.Windows.Forms.TabControl _tabs;
        private readonly List<TabPage> _pages = new List<TabPage>();

        internal TabPageCollection(System.Windows.Forms.TabControl tabs)
        {
            _tabs = tabs;
        }

        public int Count => _pages.Count;

        public TabPage this[int index] => _pages[index];

        public TabPage Add(Form form)
        {
            var page = new TabPage(form);
            // A form that is disposed without being closed, as when the main form closes first,
            // leaves its page too.
            EventHandler remove = (sender, e) =>
            {
                if (_pages.Remove(page))
                {
                    _tabs.TabPages.Remove(page);
                    page.OnClose();
                }
            };
            form.FormClosed += (sender, e) => remove(sender, e);
            form.Disposed += remove;
            _pages.Add(page);
            _tabs.TabPages.Add(page);
            _tabs.SelectedTab = page;
            return page;
        }

        public IEnumerator GetEnumerator()
        {
            return _pages.GetEnumerator();
        }
    }

    public class TabPage : System.Windows.Forms.TabPage
    {
        internal TabPage(Form form)
        {
            Form = form;
            Text = form.Text;
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            var closeButton = new Button { Text = "×", Dock = DockStyle.Right, Width = 24 };
            closeButton.Click += (sender, e) => form.Close();
            var header = new Panel { Dock = DockStyle.Top, Height = 24 };
            header.Controls.Add(closeButton);
            Controls.Add(form);
            Controls.Add(header);
        }

        public Form Form { get; }

        public event EventHandler Close;

        public new void Select()
        {
            ((System.Windows.Forms.TabControl)Parent).SelectedTab = this;
        }

        internal void OnClose()
        {
            Close?.Invoke(this, EventArgs.Empty);
        }
    }
}
