/*
 * Main time-capture form that places the list view in the left panel and the edit view in the
 * right panel of a split container. Both views' toolbar buttons go into one top strip. The child
 * views come in through the constructor, and InitializeAsync must run afterwards to place them and
 * initialize them.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace prilaZa.Time.UI.WinForms.Views
{
    [ExcludeFromCodeCoverage]
    public partial class TimeCaptureView : Form, IFormView, IDialogView
    {
        private TimeCaptureListView _listView;
        private TimeCaptureEditView _editView;
        private TimeCaptureStatisticsView _statisticsView;

        public TimeCaptureView(TimeCaptureListView listView,
                               TimeCaptureEditView editView,
                               TimeCaptureStatisticsView statisticsView)
        {
            InitializeComponent();

            // Dependency Injection
            _listView = listView;
            _editView = editView;
            _statisticsView = statisticsView;
        }

        public async Task InitializeAsync()
        {
            _listView.Dock = DockStyle.Fill;
            splitContainer1.Panel1.Controls.Add(_listView);

            _editView.Dock = DockStyle.Fill;
            splitContainer1.Panel2.Controls.Add(_editView);

            // One strip holds the buttons of both views: Mono draws only the first strip of a
            // ToolStripPanel.
            var toolStrip = _listView.GetToolStrip();
            ToolStripManager.Merge(_editView.GetToolStrip(), toolStrip);
            toolStripContainer1.TopToolStripPanel.Controls.Add(toolStrip);

            // Child views are initialized in this order: statistics, edit, list.
            await _statisticsView.InitializeAsync();
            await _editView.InitializeAsync();
            await _listView.InitializeAsync();
        }

        /// <summary>
        /// Only drops the references to the child views; nothing is disposed here.
        /// </summary>
        private void TimeCaptureView_FormClosing(object sender, FormClosingEventArgs e)
        {
            _listView = null;
            _editView = null;
            _statisticsView = null;
        }

        /// <summary>
        /// Because of new, only callers typed as TimeCaptureView get the edit view's button. Access
        /// through Form reaches the base property, which this class never sets.
        /// </summary>
        public new IButtonControl AcceptButton
        {
            get { return _editView.AcceptButton; }
        }

        public new IButtonControl CancelButton
        {
            get { return _editView.CancelButton; }
        }
    }
}
