/*
 * Dialog listing component names and versions. On Load it awaits the service and adds one row for
 * each entry.
 */
using System;
using System.Windows.Forms;
using prilaZa.Time.Common.Contracts;

namespace prilaZa.Time.WinForms.Starter
{
    /// <summary>
    /// Lists name and version of the client and of the server's components.
    /// </summary>
    public partial class InfoView : Form
    {
        private readonly IComponentsInfoService _componentsInfoService;

        public InfoView(IComponentsInfoService componentsInfoService)
        {
            InitializeComponent();
            _componentsInfoService = componentsInfoService;
        }

        /// <summary>
        /// Load is async void so it can await. The catch keeps exceptions from escaping the event
        /// handler and shows the message as a row with an empty version column.
        /// </summary>
        private async void InfoView_Load(object sender, EventArgs e)
        {
            try
            {
                foreach (var info in await _componentsInfoService.GetComponentsInfos(this))
                {
                    componentsListView.Items.Add(new ListViewItem(new[] { info.Name, info.Version }));
                }
            }
            catch (Exception ex)
            {
                componentsListView.Items.Add(new ListViewItem(new[] { ex.Message, string.Empty }));
            }
        }
    }
}
