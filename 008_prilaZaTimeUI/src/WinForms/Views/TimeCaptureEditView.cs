/*
 * Provides the edit panel for a single work-time entry, driven by messages on the shared EventHub.
 * InitializeAsync subscribes the handlers: an employee change loads that employee's project list,
 * a work-time change loads the project's detail lists before filling the controls, and
 * EditingStarted/EditingFinished switch the panel between read-only and editable. Saving copies
 * the controls back into the same WorkTimeDto, hands it to the capture service and publishes
 * EditingFinished. Handlers share _currentWorkTime, _editing, _isCurrentWorkTimeSetting and
 * _projectLeft, and SwitchControls recomputes every enabled state from them and the duration and
 * project boxes. The tool strip buttons stay unconfigured until GetToolStrip is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using prilaZa.Time.Common.Contracts;
using prilaZa.Time.Common.DTO;
using prilaZa.Time.Common.EventAggregator;
using prilaZa.Time.Common.Logging;
using prilaZa.Time.Common.RM;
using prilaZa.Time.UI.Events;
using prilaZa.Time.UI.WinForms.Controls;
using prilaZa.Time.UI.WinForms.Resources;

namespace prilaZa.Time.UI.WinForms.Views
{
    public partial class TimeCaptureEditView : UserControl, IControlView, IDialogView
    {
        private readonly ITimeCaptureReadModelService _timeCaptureReadModelService;
        private readonly ITimeCaptureService _timeCaptureService;
        private readonly CancellationToken _cancellationToken;
        private readonly EventHub _eventHub;
        private readonly ILogger _logger;
        private readonly IConfiguration _config;

        /// <summary>
        /// These tool strip items are created empty here and only get text, images and click
        /// handlers in GetToolStrip, yet SwitchControls sets their Enabled state on every call.
        /// </summary>
        private ToolStrip toolStrip = new ToolStrip();
        private ToolStripSplitButton saveSplitToolButton = new ToolStripSplitButton();
        private ToolStripButton saveToolButton = new ToolStripButton();
        private ToolStripButton saveAndNewToolButton = new ToolStripButton();
        private ToolStripButton cancelToolButton = new ToolStripButton();
        /// <summary>
        /// The entry being edited; null until the first WorkTimeChanged completes, and ToDto writes
        /// the edited values back into this same object.
        /// </summary>
        private WorkTimeDto _currentWorkTime;
        /// <summary>
        /// True only while SetCurrentWorkTime runs, so the project box's change handler can tell
        /// programmatic selection from user selection.
        /// </summary>
        private bool _isCurrentWorkTimeSetting;
        private bool _editing;
        /// <summary>
        /// Set when the project box loses focus and cleared at the end of every SwitchControls
        /// call, so it only influences the very next enablement pass.
        /// </summary>
        private bool _projectLeft;

        public TimeCaptureEditView(ITimeCaptureReadModelService timeCaptureReadModelService,
            ITimeCaptureService timeCaptureService, CancellationToken cancellationToken, EventHub eventHub,
            ILogger logger, IConfiguration config)
        {
            InitializeComponent();

            _timeCaptureReadModelService = timeCaptureReadModelService;
            _timeCaptureService = timeCaptureService;
            _cancellationToken = cancellationToken;
            _eventHub = eventHub;
            _logger = logger;
            _config = config;
        }

        /// <summary>
        /// Must run before the view can react to anything. The subscriptions and token registration
        /// run on a pool thread; the rounding settings after the await run back on the caller's
        /// context, where the controls live.
        /// </summary>
        public async Task InitializeAsync()
        {
            await Task.Run(() =>
            {
                _eventHub.Subscribe<EmployeeChanged>(this, EmployeeChangedHandler);
                _eventHub.Subscribe<WorkTimeChanged>(this, WorkTimeChangedHandler);
                _eventHub.Subscribe<EditingStarted>(this, EditingStartedHandler);
                _eventHub.Subscribe<EditingFinished>(this, EditingFinishedHandler);

                // If the session token is already cancelled, Register runs the callback at once,
                // so the view unsubscribes immediately.
                _cancellationToken.Register(SessionTokenCancelled);
            });

            begin.RoundMinutes = _config.RoundMinutes;
            end.RoundMinutes = _config.RoundMinutes;

            duration.RoundMinutes = _config.RoundMinutes;
            // Only the duration box is switched to duration input; begin and end stay clock-time
            // inputs.
            duration.DurationInput = true;
        }

        private void SessionTokenCancelled()
        {
            _eventHub.Unsubscribe(this);
        }

        /// <summary>
        /// The setter starts SetCurrentWorkTime without awaiting it, and the empty continuation
        /// observes any exception so it is not left unobserved. Because the backing field is
        /// assigned only after the project details have loaded, the getter can still return the
        /// previous entry right after a set.
        /// </summary>
        private WorkTimeDto CurrentWorkTime
        {
            get { return _currentWorkTime; }
            set
            {
                SetCurrentWorkTime(value).ContinueWith(x => { });
            }
        }

        /// <summary>
        /// The flag stops projectId_SelectedValueChanged from loading project details a second time
        /// while FromDto sets the project box. The details load first, so the sub-project, phase,
        /// trade and operation lists already hold the items FromDto selects. They are reloaded only
        /// when the project differs from the one the project box shows, whose details they hold.
        /// </summary>
        private async Task SetCurrentWorkTime(WorkTimeDto workTime)
        {
            _isCurrentWorkTimeSetting = true;
            try
            {
                // The first entry always loads details. Later entries reload only when their
                // ProjectId differs from the selected value of the project box, which is null when
                // nothing is selected.
                if (_currentWorkTime is null || (int?)projectId.SelectedValue != workTime.ProjectId)
                {
                    await LoadProjectDetails(workTime.ProjectId);
                }
                _currentWorkTime = workTime;
                FromDto();
            }
            finally
            {
                // Reset in finally so a failed detail load does not leave user project changes
                // ignored for good.
                _isCurrentWorkTimeSetting = false;
            }
        }

        /// <summary>
        /// Write-only. The bound list always starts with a pause entry built without an Id,
        /// followed by the authorized projects ordered by Number.
        /// </summary>
        private List<ProjectRM> Projects
        {
            set
            {
                var models = new List<ProjectRM>();
                models.Insert(0, new ProjectRM {Name = "*** Pause ***"});
                models.AddRange(value.OrderBy(p => p.Number));
                projectId.DataSource = models;
            }
        }

        /// <summary>
        /// Write-only. Each of the four lists starts with an empty read model that serves as the
        /// "nothing chosen" row at index 0, followed by the project's items sorted by DisplayName.
        /// The operation descriptions become the description box's autocomplete suggestions.
        /// Enablement is recomputed at the end because the project selection may have changed.
        /// </summary>
        private ProjectWorkTimeTypingRM ProjectDetails
        {
            set
            {
                var subProjects = new List<IReadModel>();
                subProjects.Add(new SubProjectRM());
                var servicePhases = new List<IReadModel>();
                servicePhases.Add(new ServicePhaseRM());
                var operations = new List<IReadModel>();
                operations.Add(new OperationRM());
                var trades = new List<IReadModel>();
                trades.Add(new TradeRM());
                var descriptions = new List<string>();

                subProjects.AddRange(value.SubProjects.OrderBy(item => item.DisplayName));
                servicePhases.AddRange(value.ServicePhases.OrderBy(item => item.DisplayName));
                operations.AddRange(value.Operations.OrderBy(item => item.DisplayName));
                trades.AddRange(value.Trades.OrderBy(item => item.DisplayName));
                descriptions.AddRange(value.OperationDescriptions.OrderBy(item => item));

                SetSelection(subProjectId, value.SubProjectId, subProjects);
                SetSelection(servicePhaseId, value.ServicePhaseId, servicePhases);
                SetSelection(tradeId, value.TradeId, trades);
                SetSelection(operationId, value.OperationId, operations);
                var source = new AutoCompleteStringCollection();
                source.AddRange(descriptions.ToArray());
                description.AutoCompleteSource = AutoCompleteSource.CustomSource;
                description.AutoCompleteCustomSource = source;
                
                SwitchControls();
            }
        }

        /// <summary>
        /// Rebinds the box, then selects the row for id, or row 0 when id is null or 0. For
        /// example, with id 12 and rows [empty, 5, 12], the row holding 12 is chosen. If no row has
        /// that id, the selection is left as the binding set it.
        /// </summary>
        private void SetSelection(ComboBox box, int? id, List<IReadModel> models)
        {
            box.DataSource = models;
            if (!id.HasValue || id.Value == 0)
            {
                box.SelectedIndex = 0;
            }
            else
            {
                foreach (IReadModel model in models)
                {
                    if (model.Id == id.Value)
                    {
                        box.SelectedItem = model;
                        break;
                    }
                }
            }

            // Clears highlighted text only when there are real items beyond the placeholder row.
            if (models.Count > 1)
            {
                box.SelectionLength = 0;
            }
        }

        /// <summary>
        /// Fire-and-forget; the empty continuation only observes a failed load.
        /// </summary>
        private void EmployeeChangedHandler(EmployeeChanged ev)
        {
            LoadProjects(ev.EmployeeId).ContinueWith(x => { });
        }

        private async Task LoadProjects(int employeeId)
        {
            Projects = await _timeCaptureReadModelService.GetAuthorizedProjects(employeeId, _cancellationToken);
        }

        /// <summary>
        /// Ignored while SetCurrentWorkTime is applying an entry, because that path has already
        /// loaded the details it needs. A user's pick reloads the sub-project, phase, trade and
        /// operation lists.
        /// </summary>
        private void projectId_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_isCurrentWorkTimeSetting)
            {
                return;
            }
            int? id = (int?)projectId.SelectedValue;
            LoadProjectDetails(id).ContinueWith(x => { });
        }

        /// <summary>
        /// A null or 0 id means no project, as with the pause row. In that case empty details are
        /// applied, which resets every detail list to its placeholder row.
        /// </summary>
        private async Task LoadProjectDetails(int? prjId)
        {
            if (prjId.HasValue && prjId.Value != 0)
            {
                ProjectDetails = await _timeCaptureReadModelService.GetProjectWorkTimeTypings(prjId.Value, _cancellationToken);
            }
            else
            {
                ProjectDetails = new ProjectWorkTimeTypingRM();
            }
        }


        private void WorkTimeChangedHandler(WorkTimeChanged ev)
        {
            CurrentWorkTime = ev.WorkTime;
        }

        /// <summary>
        /// Copies the current entry into the controls, after the detail lists have been bound. The
        /// duration is rebuilt from the Hours and Minutes parts onto today's date, so days and
        /// seconds are dropped: 8h30m shows as 08:30.
        /// </summary>
        private void FromDto()
        {
            if (CurrentWorkTime is null)
            {
                return;
            }

            begin.Value = CurrentWorkTime.Begin;
            end.Value = CurrentWorkTime.End;

            if (CurrentWorkTime.Duration != TimeSpan.Zero)
            {
                duration.Value = DateTime.Today.AddHours(CurrentWorkTime.Duration.Hours)
                    .AddMinutes(CurrentWorkTime.Duration.Minutes);
            }
            else
            {
                duration.Value = null;
            }

            // Find is applied to the bound items, and any exception from the lookup or the
            // assignment, such as an id missing from the list, clears the box to index -1 instead
            // of failing the whole fill. The same pattern repeats for each combo box below.
            try
            {
                projectId.SelectedValue = projectId.Items.Find<ProjectRM>(x => x.Id.Equals(CurrentWorkTime.ProjectId)).Id;
                projectId.SelectionLength = 0;
            }
            catch
            {
                projectId.SelectedIndex = -1;
            }

            try
            {
                subProjectId.SelectedValue = subProjectId.Items.Find<SubProjectRM>(x => x.Id.Equals(CurrentWorkTime.SubProjectId)).Id;
                subProjectId.SelectionLength = 0;
            }
            catch
            {
                subProjectId.SelectedIndex = -1;
            }

            try
            {
                servicePhaseId.SelectedValue = servicePhaseId.Items.Find<ServicePhaseRM>(x => x.Id.Equals(CurrentWorkTime.ServicePhaseId)).Id;
                servicePhaseId.SelectionLength = 0;
            }
            catch
            {
                servicePhaseId.SelectedIndex = -1;
            }

            try
            {
                tradeId.SelectedValue = tradeId.Items.Find<TradeRM>(x => x.Id.Equals(CurrentWorkTime.TradeId)).Id;
                tradeId.SelectionLength = 0;
            }
            catch
            {
                tradeId.SelectedIndex = -1;
            }
            try
            {
                operationId.SelectedValue = operationId.Items.Find<OperationRM>(x => x.Id.Equals(CurrentWorkTime.OperationId)).Id;
                operationId.SelectionLength = 0;
            }
            catch
            {
                operationId.SelectedIndex = -1;
            }

            description.Text = CurrentWorkTime.Description;

            destination.Text = CurrentWorkTime.Destination;
            // Uses the current culture, matching the float.Parse in ToDto, so the text
            // round-trips.
            kilometer.Text = CurrentWorkTime.Kilometer.ToString();

            SwitchControls();
        }

        /// <summary>
        /// Overwrites the fields of the same DTO instance that came in through WorkTimeChanged. The
        /// caller, Save, catches any exception thrown here.
        /// </summary>
        private void ToDto()
        {
            CurrentWorkTime.Begin = begin.Value;
            CurrentWorkTime.End = end.Value;
            // An empty duration becomes TimeSpan.Zero, because the default DateTime has a zero
            // TimeOfDay.
            CurrentWorkTime.Duration = duration.Value.GetValueOrDefault().TimeOfDay;
            CurrentWorkTime.ProjectId = ConvertToInt(projectId.SelectedValue);
            CurrentWorkTime.SubProjectId = ConvertToInt(subProjectId.SelectedValue);
            CurrentWorkTime.ServicePhaseId = ConvertToInt(servicePhaseId.SelectedValue);
            CurrentWorkTime.TradeId = ConvertToInt(tradeId.SelectedValue);
            CurrentWorkTime.OperationId = ConvertToInt(operationId.SelectedValue);
            CurrentWorkTime.Description = description.Text;

            CurrentWorkTime.Destination = destination.Text;
            // Empty text is stored as 0; non-numeric text makes float.Parse throw a
            // FormatException, which Save reports in its message box.
            CurrentWorkTime.Kilometer = string.IsNullOrEmpty(kilometer.Text) ? 0 : float.Parse(kilometer.Text);
        }

        /// <summary>
        /// Returns -1 for null; any other value must be a boxed int, or the cast throws
        /// InvalidCastException.
        /// </summary>
        private int ConvertToInt(object value)
        {
            if (value is null)
            {
                return -1;
            }

            return (int) value;
        }

        private void saveToolButton_Click(object sender, EventArgs e)
        {
            ExecuteSaveCommand().ContinueWith(x => { });
        }

        private void saveAndNewToolButton_Click(object sender, EventArgs e)
        {
            ExecuteSaveAndNewCommand().ContinueWith(x => { });
        }

        private void cancelToolButton_Click(object sender, EventArgs e)
        {
            ExecuteCancelCommand();
        }

        /// <summary>
        /// The form's save button repeats whichever command the split button last ran, detected by
        /// comparing texts. Until a command runs, GetToolStrip leaves save-and-new as the default.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            if (saveSplitToolButton.Text == saveToolButton.Text)
            {
                ExecuteSaveCommand().ContinueWith(x => { });
            }
            else
            {
                ExecuteSaveAndNewCommand().ContinueWith(x => { });
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            ExecuteCancelCommand();
        }

        /// <summary>
        /// Makes plain save the split button's default even when Save failed.
        /// </summary>
        private async Task ExecuteSaveCommand()
        {
            await Save();
            saveSplitToolButton.DefaultItem = saveToolButton;
            saveSplitToolButton.Text = saveToolButton.Text;
            saveSplitToolButton.Image = saveToolButton.Image;
        }

        /// <summary>
        /// On success this publishes a fresh entry for the same work day, employee and date, then
        /// EditingStarted. The view receives both through its own subscriptions, after Save's
        /// EditingFinished, so it ends up editing the new entry.
        /// </summary>
        private async Task ExecuteSaveAndNewCommand()
        {
            if (await Save())
            {
                _eventHub.Publish(new WorkTimeChanged(WorkTimeDto.New(CurrentWorkTime.WorkDayId, CurrentWorkTime.EmployeeId, CurrentWorkTime.Date)));
                _eventHub.Publish(new EditingStarted());
            }

            saveSplitToolButton.DefaultItem = saveAndNewToolButton;
            saveSplitToolButton.Text = saveAndNewToolButton.Text;
            saveSplitToolButton.Image = saveAndNewToolButton.Image;
        }

        private void ExecuteCancelCommand()
        {
            _logger.Info("Arbeitszeit bearbeiten abgebrochen.");
            _eventHub.Publish(new EditingFinished());
        }

        /// <summary>
        /// Moving focus first makes the previously focused control raise Leave, so for example
        /// Recalc on a time box runs before ToDto reads the values. Any failure is shown to the
        /// user and reported as false; EditingFinished is published only after the service call
        /// succeeds.
        /// </summary>
        private async Task<bool> Save()
        {
            description.Focus();
            try
            {
                ToDto();
                await _timeCaptureService.CaptureWorkTime(CurrentWorkTime, _cancellationToken);
                _logger.Info("Arbeitszeit gespeichert.");
                _eventHub.Publish(new EditingFinished());
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Fehler beim Speichern", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The setter recomputes enablement before focusing, because a disabled control cannot take
        /// focus. It then focuses the duration box or the begin box, depending on the configured
        /// input mode.
        /// </summary>
        private bool Editing
        {
            get { return _editing; }
            set
            {
                _editing = value;
                SwitchControls();
                if (Editing)
                {
                    if (_config.InputDuration)
                    {
                        duration.Focus();
                    }
                    else
                    {
                        begin.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Exposed so the hosting dialog can map its accept and cancel actions to the form buttons.
        /// </summary>
        public IButtonControl AcceptButton => saveButton;
        public IButtonControl CancelButton => cancelButton;

        /// <summary>
        /// Derives every enabled state from Editing, whether a duration exists and whether a
        /// project id other than 0 is selected. With no duration, only the active time inputs and
        /// the tool strip's save, save-and-new and cancel items are enabled while editing; the
        /// other form controls, the split button itself and the form's save and cancel buttons stay
        /// disabled. The begin/end pair and the duration box are mutually exclusive, set by
        /// InputDuration.
        /// </summary>
        private void SwitchControls()
        {
            bool hasDuration = duration.Value.HasValue;
            bool projektGewählt = hasDuration && ConvertToInt(projectId.SelectedValue) != 0;
            saveSplitToolButton.Enabled = Editing & hasDuration;
            saveToolButton.Enabled = Editing;
            saveAndNewToolButton.Enabled = Editing;
            cancelToolButton.Enabled = Editing;
            saveButton.Enabled = Editing & hasDuration;
            cancelButton.Enabled = Editing & hasDuration;

            begin.Enabled = Editing & !_config.InputDuration;
            end.Enabled = Editing & !_config.InputDuration;
            duration.Enabled = Editing & _config.InputDuration;

            projectId.Enabled = Editing & hasDuration;
            subProjectId.Enabled = Editing & projektGewählt;
            servicePhaseId.Enabled = Editing & projektGewählt;
            operationId.Enabled = Editing & projektGewählt;
            tradeId.Enabled = Editing & projektGewählt;
            description.Enabled = Editing & hasDuration;

            destination.Enabled = Editing & projektGewählt;
            kilometer.Enabled = Editing & projektGewählt;

            // When focus has just arrived in the description box from the project box, it is moved
            // to the sub-project box instead. A mouse click on the description clears the flag
            // first, so a deliberate click keeps focus where it landed.
            if (description.Focused && _projectLeft)
            {
                subProjectId.Focus();
            }

            _projectLeft = false;
        }

        private void EditingStartedHandler(EditingStarted ev)
        {
            Editing = true;
        }

        private void EditingFinishedHandler(EditingFinished ev)
        {
            Editing = false;
        }

        /// <summary>
        /// Configures the items created in the field initializers, wires their handlers and returns
        /// the strip. Every item starts disabled until SwitchControls runs in editing mode, and the
        /// split button starts with save-and-new as its default.
        /// </summary>
        public ToolStrip GetToolStrip()
        {
            saveToolButton.Image = ImageResource._floppy_disk;
            saveToolButton.ImageTransparentColor = Color.Magenta;
            saveToolButton.Name = "saveButton";
            saveToolButton.Size = new Size(79, 22);
            saveToolButton.Text = "Speichern";
            saveToolButton.Enabled = false;
            saveToolButton.Click += saveToolButton_Click;

            saveAndNewToolButton.Image = ImageResource._floppy_disk;
            saveAndNewToolButton.ImageTransparentColor = Color.Magenta;
            saveAndNewToolButton.Name = "saveAndNewButton";
            saveAndNewToolButton.Size = new Size(79, 22);
            saveAndNewToolButton.Text = "speichern / neu";
            saveAndNewToolButton.Enabled = false;
            saveAndNewToolButton.Click += saveAndNewToolButton_Click;

            saveSplitToolButton.Name = "saveSplitButton";
            saveSplitToolButton.DropDownItems.Add(saveToolButton);
            saveSplitToolButton.DropDownItems.Add(saveAndNewToolButton);
            saveSplitToolButton.DefaultItem = saveAndNewToolButton;
            saveSplitToolButton.Text = saveAndNewToolButton.Text;
            saveSplitToolButton.Enabled = false;
            saveSplitToolButton.Image = saveAndNewToolButton.Image;
            // .NET Framework clicks the DefaultItem on a click of the main part; Mono raises only
            // ButtonClick.
            if (Type.GetType("Mono.Runtime") != null)
            {
                saveSplitToolButton.ButtonClick += saveButton_Click;
            }

            cancelToolButton.Image = ImageResource._close;
            cancelToolButton.ImageTransparentColor = Color.Magenta;
            cancelToolButton.Name = "cancelButton";
            cancelToolButton.Size = new Size(85, 22);
            cancelToolButton.Text = "Abbrechen";
            cancelToolButton.Enabled = false;
            cancelToolButton.Click += cancelToolButton_Click;

            toolStrip.Items.AddRange(new ToolStripItem[] {saveSplitToolButton, cancelToolButton});
            toolStrip.Location = new Point(0, 0);
            toolStrip.Name = "toolStrip";
            toolStrip.Size = new Size(473, 25);
            toolStrip.TabIndex = 1;
            toolStrip.Text = "Edit";

            return toolStrip;
        }

        /// <summary>
        /// Unlike end and duration, leaving begin does not move focus, so tabbing continues to the
        /// end box.
        /// </summary>
        private void begin_Leave(object sender, EventArgs e)
        {
            Recalc();
        }

        /// <summary>
        /// After the end time, focus jumps to the project box, but only if Recalc produced a
        /// duration that enabled it.
        /// </summary>
        private void end_Leave(object sender, EventArgs e)
        {
            Recalc();
            if (projectId.Enabled)
            {
                projectId.Focus();
            }
        }

        private void duration_Leave(object sender, EventArgs e)
        {
            Recalc();
            if (projectId.Enabled)
            {
                projectId.Focus();
            }
        }

        private void projectId_Leave(object sender, EventArgs e)
        {
            _projectLeft = true;
        }

        private void description_MouseClick(object sender, MouseEventArgs e)
        {
            _projectLeft = false;
        }

        /// <summary>
        /// Normalizes the time boxes to hours and minutes, dropping seconds. Unless durations are
        /// typed in directly, it derives the duration from begin and end. Examples: 09:00 to 17:15
        /// gives 8:15; an end of 00:00 means midnight at the end of the day, so 22:30 to 00:00
        /// gives 24h minus 22:30, which is 1:30.
        /// </summary>
        private void Recalc()
        {
            var beginTime = begin.Value is null ? (TimeSpan?) null : new TimeSpan(begin.Value.Value.Hour, begin.Value.Value.Minute, 0);
            var endTime = end.Value is null ? (TimeSpan?) null : new TimeSpan(end.Value.Value.Hour, end.Value.Value.Minute, 0);
            var durationTime = duration.Value is null ? (TimeSpan?)null : new TimeSpan(duration.Value.Value.Hour, duration.Value.Value.Minute, 0);
            if (!_config.InputDuration)
            {
                if (beginTime.HasValue && endTime.HasValue)
                {
                    if (endTime == TimeSpan.Zero)
                    {
                        durationTime = new TimeSpan(1, 0, 0, 0).Subtract(beginTime.Value);
                    }
                    else
                    {
                        durationTime = endTime.Value.Subtract(beginTime.Value);
                    }
                }
                else
                {
                    // If begin or end is missing, the duration is cleared rather than left stale.
                    durationTime = null;
                }
            }

            if (beginTime.HasValue)
            {
                // Values are written back onto the DateTime.MinValue date, so only the time of day
                // carries meaning in these boxes.
                begin.Value = DateTime.MinValue.Add(beginTime.Value);
            }

            if (endTime.HasValue)
            {
                end.Value = DateTime.MinValue.Add(endTime.Value);
            }

            // A zero or negative duration, such as an end earlier than begin, clears the box,
            // which in turn disables the project and description inputs in SwitchControls.
            if (durationTime.HasValue && durationTime.Value > TimeSpan.Zero)
            {
                duration.Value = DateTime.MinValue.Add(durationTime.Value);
            }
            else
            {
                duration.Value = null;
            }

            SwitchControls();
        }
    }
}
