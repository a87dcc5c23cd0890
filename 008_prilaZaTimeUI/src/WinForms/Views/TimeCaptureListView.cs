/*
 * A WinForms control for capturing work time lets a user pick an employee and a date, loads that
 * employee's work day through the read-model service, and lists its work times. It saves day-level
 * begin, end and remark when their fields lose focus. Changes are announced on the EventHub as
 * EmployeeChanged, DateChanged, WorkDayChanged and WorkTimeChanged, so other views follow the
 * current selection. EditingStarted and EditingFinished events switch the control into and out of
 * a locked editing state, and finishing reloads the day. The flags _isInitializing,
 * _loadingWorkDay and _editing stop the list and combo box handlers from reacting while the code
 * changes selections itself. InitializeAsync must run after construction and before use.
 */
using prilaZa.Time.Common.Contracts;
using prilaZa.Time.Common.RM;
using prilaZa.Time.Common.EventAggregator;
using prilaZa.Time.UI.Events;
using prilaZa.Time.Common.DTO;
using prilaZa.Time.UI.WinForms.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using prilaZa.Time.Common.Logging;

namespace prilaZa.Time.UI.WinForms.Views
{
    /// <summary>
    /// Any work-day load needs a parent control, because LoadWorkDay switches the parent's wait
    /// cursor on and off.
    /// </summary>
    public class TimeCaptureListView : UserControl, IControlView
    {
        private readonly ITimeCaptureReadModelService _timeCaptureReadModelService;
        private readonly ITimeCaptureService _timeCaptureService;
        /// <summary>
        /// Session token passed to every service read; when it is cancelled, SessionTokenCancelled
        /// unsubscribes this control from the hub.
        /// </summary>
        private readonly CancellationToken _cancellationToken;
        private EventHub _eventHub;
        private readonly ILogger _logger;
        private readonly IConfiguration _config;

        /// <summary>
        /// First entry of the authorized-employee list as the service returns it, before sorting by
        /// name; it becomes the initial selection.
        /// </summary>
        private EmployeeRM _loggedInEmployee;
        private EmployeeRM _employee;
        private DateTime _date;
        private WorkDayRM _workDay;
        private WorkTimeRM _workTime;

        private ToolStrip toolStrip = new ToolStrip();
        private ToolStripButton newButton = new ToolStripButton();
        private ToolStripButton editButton = new ToolStripButton();
        private ToolStripButton deleteButton = new ToolStripButton();

        /// <summary>
        /// True only while InitializeAsync loads employees, so the DataSource assignment does not
        /// run the Employee setter early.
        /// </summary>
        private bool _isInitializing;
        /// <summary>
        /// While true, the WorkTime setter and workTimes_SelectedIndexChanged ignore selection
        /// changes caused by rebinding the list.
        /// </summary>
        private bool _loadingWorkDay;
        /// <summary>
        /// Backing field of Editing; while true, list selection changes are not turned into
        /// WorkTime changes until editing ends.
        /// </summary>
        private bool _editing;

        private System.ComponentModel.IContainer components = null;
        private TextBox comment;
        private Label commentLabel;
        private Label dateLabel;
        private Label employeeLabel;
        private ComboBox employee;
        private ListBox workTimes;
        private Panel statisticPanel;
        private MonthCalendar monthCalendar;
        private Label longDate;
        private Label workBeginLabel;
        private Label workEndLabel;
        private TimeControl workBegin;
        private TimeControl workEnd;

        /// <summary>
        /// Adds the supplied statistics view to the bottom panel. Subscriptions and the first load
        /// happen later, in InitializeAsync.
        /// </summary>
        public TimeCaptureListView(ITimeCaptureReadModelService timeCaptureReadModelService, ITimeCaptureService timeCaptureService, TimeCaptureStatisticsView statisticView, CancellationToken cancellationToken, EventHub eventHub, ILogger logger, IConfiguration config)
        {
            InitializeComponent();
            _timeCaptureReadModelService = timeCaptureReadModelService;
            _timeCaptureService = timeCaptureService;
            statisticPanel.Controls.Add(statisticView);
            statisticView.Show();
            _cancellationToken = cancellationToken;
            _eventHub = eventHub;
            _logger = logger;
            _config = config;
        }

        public async Task InitializeAsync()
        {
            // Set before the employee list is bound, because binding raises SelectedValueChanged
            // on the combo box.
            _isInitializing = true;

            // This control also receives the EditingStarted it publishes itself, which is how
            // Editing becomes true and the controls lock.
            _eventHub.Subscribe<EditingStarted>(this, WorkTimeEditingStartedHandler);
            _eventHub.Subscribe<EditingFinished>(this, WorkTimeEditingFinishedHandler);

            // When the session ends, all hub subscriptions of this control are dropped.
            _cancellationToken.Register(SessionTokenCancelled);

            // In duration mode the list shows each entry's duration text, otherwise its begin–end
            // text.
            workTimes.DisplayMember = _config.InputDuration ? "DurationDisplayString" : "BeginEndDisplayString";

            // The day-level begin and end fields and their labels are shown only when
            // InputDuration is set.
            workBeginLabel.Visible = _config.InputDuration;
            workBegin.Visible = _config.InputDuration;
            workEndLabel.Visible = _config.InputDuration;
            workEnd.Visible = _config.InputDuration;

            // Sets the date label and publishes DateChanged; LoadWorkDay returns at once here
            // because no employee is set yet.
            Date = DateTime.Today;

            // LoadEmployees calls First() on the returned list, so an empty authorization list
            // makes this call throw.
            await LoadEmployees();

            _isInitializing = false;

            //Beim ersten lesen soll Eventbehandlung in SetterFunktion nicht ausgeführt werden.
            Employee = _loggedInEmployee;
        }

        private void SessionTokenCancelled()
        {
            _eventHub.Unsubscribe(this);
        }

        /// <summary>
        /// Setting a new employee selects it in the combo box, publishes EmployeeChanged and starts
        /// a work-day load without waiting for it.
        /// </summary>
        private EmployeeRM Employee
        {
            get { return _employee; }
            set
            {
                if (value == null)
                {
                    // The setter rejects null, so the combo box must never be cleared while this
                    // control is active.
                    throw new NullReferenceException("Kein Mitarbeiter zum Zeiten Erfassen gewählt!");
                }

                // Comparing by Id makes the setter a no-op for the same employee. This also stops
                // the loop when employee.SelectedItem below raises SelectedValueChanged and sets
                // the same value again.
                if (_employee == null || _employee.Id != value.Id)
                {
                    _employee = value;
                    employee.SelectedItem = value;

                    _logger.Debug("Mitarbeiter geändert: " + _employee.Name);

                    _eventHub.Publish(new EmployeeChanged(_employee));

                    // The load is not awaited, so the setter returns before the new work day is
                    // shown; the continuation does nothing.
                    LoadWorkDay().ContinueWith((Task x) =>
                    {
                    });
                }
            }
        }

        private DateTime Date
        {
            // Only the date part is kept, so a value of 07.12. 14:30 and one of 07.12. 00:00 are
            // treated as the same date.
            get { return _date.Date; }
            set
            {
                // The field starts at DateTime.MinValue, which LoadWorkDay treats as "no date
                // yet".
                if (_date != value.Date)
                {
                    //Datumsfeld von MonthCalender bietet kein Databinding an daher manuell ändern.
                    _date = value.Date;
                    // "D" formats the long date of the current culture, for example a weekday with
                    // day, month name and year.
                    longDate.Text = _date.ToString("D");

                    _logger.Debug("Datum geändert: " + _date.ToShortDateString());

                    _eventHub.Publish(new DateChanged(_date));

                    // As with Employee, the load is started and not awaited.
                    LoadWorkDay().ContinueWith((Task x) =>
                    {
                        //Event wird von Aufrufer (Date_Setter) ausgelöst.
                    });
                }
            }
        }

        /// <summary>
        /// Binding a work day refreshes the begin, end and remark fields and the work-time list. It
        /// then re-selects the previously selected work time if the same day is rebound, and
        /// publishes WorkDayChanged.
        /// </summary>
        private WorkDayRM WorkDay
        {
            get { return _workDay; }
            set
            {
                // Stays 0 unless the same day is rebound, and 0 also decides when the loading lock
                // is released below.
                var currentWorkTimeId = 0;
                if (value == null)
                {
                    // A day not yet stored arrives as null and is replaced by a placeholder with
                    // Id 0. EnsureWorkDayExists later treats Id 0 as "create first".
                    value = new WorkDayRM()
                    {
                        Id = 0,
                        EmployeeId = Employee.Id,
                        Date = Date
                    };
                }
                else if (_workDay != null && _workDay.Id == value.Id)
                {
                    // Remembers the selected work time so it can be re-selected after rebinding,
                    // for example entry 12 stays selected after a reload of the same day.
                    currentWorkTimeId = WorkTime == null ? 0 : WorkTime.Id;

                    //Workaround: Neue Auswahl für Worktimes erzwingen wenn WorkDayId beibehalten.
                    //Sonst ist workTimes_SelectedIndexChanged deaktiviert (_loadingWorkDay gesetzt).
                    //Nachher ist wieder aktiviert
                    workTimes.DataSource = new List<WorkTimeRM>();
                }

                // Blocks the WorkTime setter and the list handler until the new list is bound.
                _loadingWorkDay = true;
                _workDay = value;

                _eventHub.Publish(new WorkDayChanged(_workDay));

                //WorkBeginDateTime Setzen von Dropdown WorkTimes führt bei Workaround zu Rekursion.
                workBegin.Value = _workDay.WorkBegin;
                workEnd.Value = _workDay.WorkEnd;
                comment.Text = WorkDay.Comment;
                // DisplayMember is applied again because the DataSource is replaced below.
                workTimes.DisplayMember = _config.InputDuration ? "DurationDisplayString" : "BeginEndDisplayString";

                // With nothing to restore, the lock is released before binding. The list's own
                // selection of its first item then flows through workTimes_SelectedIndexChanged
                // into WorkTime.
                if (currentWorkTimeId == 0)
                {
                    _loadingWorkDay = false;
                }
                
                //Arbeitszeiten einsetzen (weiterhin locken).
                if (WorkDay.WorkTimes != null && WorkDay.WorkTimes.Count > 1)
                {
                    workTimes.DataSource = WorkDay.WorkTimes.OrderBy(wt => wt.Begin.TimeOfDay).ToList();
                }
                else
                {
                    workTimes.DataSource = WorkDay.WorkTimes;
                }
                
                //Wieder freigeben und gegebenenfalls
                //a. von den WorkTimes geline ersten nehmen (muss bereits aktiv sein).
                //b. Aktive WorkTime nachher neu setzen, denn event ist aktiv).
                _loadingWorkDay = false;

                // Auswahl innerhalb der zugeordneten
                if (currentWorkTimeId != 0)
                {
                    // Selecting the remembered entry raises SelectedIndexChanged, which sets
                    // WorkTime unless editing is active. If WorkTimes is null here, the loop
                    // throws.
                    foreach (var wt in WorkDay.WorkTimes)
                    {
                        if (wt.Id == currentWorkTimeId)
                        {
                            workTimes.SelectedItem = wt;
                            break;
                        }
                    }
                }

                // An empty list leaves no selection, so WorkTime becomes the blank Id-0 entry and
                // a new WorkTimeDto is published.
                if (workTimes.SelectedItem == null)
                {
                    WorkTime = null;
                }

                // Reassigning the same value runs SwitchControls again, because edit and delete
                // depend on the new list selection and date.
                Editing = Editing; // Neu setzen für Buttons enablen/disablen.
            }
        }

        /// <summary>
        /// Every effective change publishes WorkTimeChanged, either for a stored entry or for a
        /// blank new one.
        /// </summary>
        private WorkTimeRM WorkTime
        {
            get { return _workTime; }
            set
            {
                // Changes arriving while a day is being bound are dropped; the WorkDay setter
                // reapplies the selection afterwards.
                if (_loadingWorkDay)
                {
                    return;
                }

                if (value == null)
                {
                    // Null never stays in the field: it is replaced by an Id-0 entry, and a blank
                    // DTO is published each time, even if the previous value was already blank.
                    _workTime = new WorkTimeRM
                    {
                        Id = 0
                    };

                    PublishWorkTimeChanged(0).ContinueWith((Task x) =>
                    {
                        //Use Fire&Forget with explicit Task
                    });
                }
                else if(_workTime == null || _workTime.Id != value.Id)
                {
                    // The DTO for this id is fetched asynchronously, so subscribers get
                    // WorkTimeChanged after the service returns.
                    _workTime = value;

                    PublishWorkTimeChanged(WorkTime.Id).ContinueWith((Task x) =>
                    {
                        //Use Fire&Forget with explicit Task
                    });
                }
                else
                {
                    // keine Änderung;
                    return;
                }


                _logger.Debug("Arbeitszeitdatensatz gewechselt.");
            }
        }

        /// <summary>
        /// For id 0 a new DTO is built from the current work day with no await, so the event is
        /// published before the call returns. For other ids the record of the current WorkTime is
        /// fetched from the service first.
        /// </summary>
        private async Task PublishWorkTimeChanged(int workTimeId)
        {
            WorkTimeDto workTimeDto;
            if (workTimeId == 0) 
            {
                // The DTO takes the current day's Id; for an unsaved day that Id is still 0.
                workTimeDto = WorkTimeDto.New(WorkDay.Id, WorkDay.EmployeeId, WorkDay.Date);
            }
            else
            {
                workTimeDto = await _timeCaptureService.GetWorkTime(WorkTime.Id, _cancellationToken);
            }

            _eventHub.Publish(new WorkTimeChanged(workTimeDto));
        }

        /// <summary>
        /// Combo box selection is turned into the Employee setter, which ignores a re-selection of
        /// the same Id.
        /// </summary>
        private void employee_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_isInitializing)
            {
                //Sonst wird OnSelection für die ComboBox schon bei der Initialisierung ausgelöst,
                //diese kann aber bei der Initialisierung nicht fertig ausgeführt werden, da sie selber
                //beim Setzten des Bindertepes die Initialiserung startet.
                return;
            }

            Employee = (EmployeeRM)employee.SelectedItem;
        }

        private void monthCalendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Only the start of the selected range is used, so a multi-day selection loads its
            // first day.
            Date = e.Start;
        }

        private async Task LoadEmployees()
        {
            // The service's own order decides which employee is the logged-in one; only the bound
            // copy is sorted by name.
            var authorizedEmployees = await _timeCaptureReadModelService.GetAuthorizedEmployees(_cancellationToken);

            _loggedInEmployee = authorizedEmployees.First();

            employee.DataSource = authorizedEmployees.OrderBy(e => e.Name).ToList();
        }

        //Workday Details lesen.
        private async Task LoadWorkDay()
        {
            // Guards the initial state: Date starts at MinValue and Employee is null until
            // InitializeAsync finishes.
            if (Date == DateTime.MinValue || Employee == null)
            {
                return;
            }

            try
            {
                // Calendar, employee and list are locked during the read so the selection cannot
                // change while it is in flight.
                SwitchControls(true);

                this.Parent.UseWaitCursor = true;

                // On failure the previous work day stays bound and the error is logged and shown.
                WorkDay = await _timeCaptureReadModelService.GetWorkDay(Employee.Id, Date, _cancellationToken);
            }
            catch (Exception e)
            {
                _logger.Error("Fehler beim Lesen der Arbeitstagdaten. " + e.Message);
                MessageBox.Show(e.Message, "Fehler beim Lesen der Arbeitstagdaten", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Parent.UseWaitCursor = false;

                // Outside editing, the list's current selection is pushed into WorkTime; when it
                // matches the current Id this is a no-op.
                if (!Editing)
                {
                    // Wenn Editing, wird das event am Ende ausgelöst.
                    WorkTime = (WorkTimeRM)workTimes.SelectedItem;
                }

                // Restores control states for the current editing mode, whether or not the load
                // succeeded.
                SwitchControls(Editing);
            }
        }

        private void workTimes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(_loadingWorkDay)
            {
                //müsste schon behandelt sein
                return;
            }

            if (_editing)
            {
                //wird am ende der Bearbeitung ausgewertet.
                return;
            }

            WorkTime = (WorkTimeRM)workTimes.SelectedItem;
        }

        /// <summary>
        /// Saves the day-level begin and end after focus leaves either field. If the day is not
        /// stored yet, it is created first.
        /// </summary>
        private async Task SaveBeginEnd()
        {
            var begin = workBegin.Value;
            var end = workEnd.Value;

            // Skips saving only when both fields hold times equal to the stored times of day. If
            // either field is empty the save goes ahead, for example begin 08:00 stored 08:00 with
            // an empty end.
            if (WorkDay == null || (begin.HasValue && begin.Value.TimeOfDay == WorkDay.WorkBegin.TimeOfDay)
                                && (end.HasValue && end.Value.TimeOfDay == WorkDay.WorkEnd.TimeOfDay))
            {
                //Feld noch nicht ausgefüllt bzw keine Änderung.
                return;
            }

            try
            {
                // Creating the work day reloads it, which overwrites both time fields with stored
                // values; the captured values are written back before saving. A day chosen while
                // it is created keeps its own values.
                var workDayId = await EnsureWorkDayExists();

                if (WorkDay.Id == workDayId)
                {
                    workBegin.Value = begin;
                    workEnd.Value = end;
                }

                // Passes the nullable values; an empty field is sent as null.
                await _timeCaptureService.ChangeBeginEnd(workDayId, begin, end);

                _logger.Debug("Beginn und Ende des Arbeitstags gespeichert.");

                if (WorkDay.Id == workDayId)
                {
                    // The local copy stores only the time of day on DateTime.MinValue, with null
                    // saved as midnight. For example, 07:30 becomes MinValue plus 7 h 30 min,
                    // matching the TimeOfDay comparison above.
                    WorkDay.WorkBegin =  DateTime.MinValue.Add(begin == null ? TimeSpan.Zero : begin.Value.TimeOfDay);
                    WorkDay.WorkEnd = DateTime.MinValue.Add(end == null ? TimeSpan.Zero : end.Value.TimeOfDay);

                    _eventHub.Publish(new WorkDayChanged(_workDay));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler beim Speichern", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // Runs after success and after failure, so the fields are always re-enabled according
            // to Editing and the date limit.
            SwitchControls(Editing);
        }

        private async Task SaveComment()
        {
            var commentText = comment.Text;

            // A null remark counts as empty, so an untouched empty text box does not trigger a
            // save.
            if (WorkDay != null && commentText == (WorkDay.Comment ?? string.Empty))
            {
                //Keine Änderung.
                return;
            }

            try
            {
                // Creating the work day reloads it and resets the text box, so the captured text is
                // restored before saving. A day chosen while it is created keeps its own remark.
                var workDayId = await EnsureWorkDayExists();

                if (WorkDay.Id == workDayId)
                {
                    comment.Text = commentText;
                }
                // The box stays disabled during the service call and is enabled again by
                // SwitchControls below.
                comment.Enabled = false;
                await _timeCaptureService.ChangeComment(workDayId, commentText);

                _logger.Debug("Tagesbemerkung gespeichert.");

                if (WorkDay.Id == workDayId)
                {
                    WorkDay.Comment = commentText;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler beim Speichern", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            SwitchControls(Editing);
        }

        /// <summary>
        /// Deleting removes the selected work time of the current day after a Yes/No confirmation,
        /// then rebinds the day.
        /// </summary>
        private async Task deleteButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Soll diese Arbeitszeit wirklich gelöscht werden?", "Arbeitszeit löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            try
            {
                await _timeCaptureService.DeleteWorkTime(WorkDay.Id, WorkTime.Id, _cancellationToken);
                _logger.Info("Arbeitszeit gelöscht.");

                // Publishes a blank WorkTimeChanged before the reload, so subscribers drop the
                // deleted entry.
                WorkTime = null;
                await LoadWorkDay();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler beim Löschen", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Editing starts only for dates inside the configured day limit; the published event
        /// reaches this control's own handler and locks it.
        /// </summary>
        private void editButton_Click(object sender, EventArgs e)
        {
            if (!CanEditDate(Date))
            {
                return;
            }

            _logger.Debug("Arbeitszeit bearbeiten.");

            _eventHub.Publish(new EditingStarted());
        }

        private void workTimes_DoubleClick(object sender, EventArgs e)
        {
            if (!CanEditDate(Date))
            {
                return;
            }

            // A double-click on an empty list does not start editing.
            if (workTimes.Items.Count == 0) return;

            editButton_Click(this, new EventArgs());
        }

        /// <summary>
        /// Creating an entry makes sure the day is stored, then publishes a blank work time
        /// carrying the day's real Id before EditingStarted, because the Id-0 publish runs without
        /// awaiting.
        /// </summary>
        private async Task newButton_Click(object sender, EventArgs e)
        {
            await EnsureWorkDayExists();

            _logger.Debug("Arbeitszeit neu anlegen");

            WorkTime = null;
            _eventHub.Publish(new EditingStarted());
        }

        /// <summary>
        /// Answers the id of the work day that was shown when called, even when another day is
        /// chosen while it is created.
        /// </summary>
        private async Task<int> EnsureWorkDayExists()
        {
            // Captured before the create/reload, so the returned Id belongs to the day shown at
            // call time even if the user switches days meanwhile.
            var workDayId = WorkDay.Id;
            if (workDayId == 0)
            {
                // Workday erstellen
                workDayId = await _timeCaptureService.CreateWorkDay(Employee.Id, Date);

                // da die Workday immer zu der Workday geholt wird, wird alles
                // andere auch zurückgesetzt.
                // Da die Workday/Employee beim aufruf bereits gesetzt ist und somit
                // die CreateWorkday aufgerufen wird, wird die Workday nach dem erfolgreichen
                // create zurück geholt...
                await LoadWorkDay();
            }
            return workDayId;
        }

        /// <summary>
        /// Every assignment re-runs SwitchControls, even when the value does not change.
        /// </summary>
        private bool Editing
        {
            get { return _editing; }
            set
            {
                _editing = value;
                SwitchControls(_editing);
            }
        }

        /// <summary>
        /// Locked disables navigation (calendar, employee, list) and all editing. When unlocked,
        /// editing controls also need CanEditDate, and edit and delete also need a selected list
        /// entry.
        /// </summary>
        private void SwitchControls(bool locked)
        {
            monthCalendar.Enabled = !locked;
            employee.Enabled = !locked;
            workTimes.Enabled = !locked;

            bool allowedEditing = CanEditDate(Date);
            newButton.Enabled = !locked && allowedEditing;
            editButton.Enabled = !locked && workTimes.SelectedIndex > -1 && allowedEditing;
            deleteButton.Enabled = !locked && workTimes.SelectedIndex > -1 && allowedEditing;

            workBegin.Enabled = !locked && allowedEditing;
            workEnd.Enabled = !locked && allowedEditing;
            comment.Enabled = !locked && allowedEditing;
        }

        /// <summary>
        /// A DayLimit of zero or less means no limit. Otherwise a date is editable while date plus
        /// the limit is not before today. Example: limit 3, today the 10th, the 7th is editable
        /// (7+3=10) and the 6th is not; future dates always pass.
        /// </summary>
        private bool CanEditDate(DateTime date)
        {
            if (_config.DayLimit <= 0) return true;

            return date.AddDays(_config.DayLimit) >= DateTime.Today;
        }

        private void WorkTimeEditingStartedHandler(EditingStarted ev)
        {
            Editing = true;
        }

        private void WorkTimeEditingFinishedHandler(EditingFinished ev)
        {
            // Unlocking first means the reload's finally block pushes the list selection into
            // WorkTime.
            Editing = false;

            LoadWorkDay().ContinueWith((Task x) =>
            {
                //Event wird von Aufrufer (WorkTimeEditingFinishedHandler) ausgelöst.
            });
        }

        /// <summary>
        /// The buttons start disabled; SwitchControls enables them once a work day is bound.
        /// </summary>
        public ToolStrip GetToolStrip()
        {
            newButton.Image = Resources.ImageResource._window_new;
            newButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            newButton.Name = "newButton";
            newButton.Size = new System.Drawing.Size(49, 22);
            newButton.Text = "Neu";
            newButton.Enabled = false;
            // New and Delete handlers return Task, so they are wrapped in async lambdas to fit the
            // Click event.
            newButton.Click += async (object s, EventArgs e) =>
            {
                await newButton_Click(s, e);
            };

            editButton.Image = Resources.ImageResource._window_edit;
            editButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            editButton.Name = "editButton";
            editButton.Size = new System.Drawing.Size(83, 22);
            editButton.Text = "Bearbeiten";
            editButton.Enabled = false;
            editButton.Click += new EventHandler(this.editButton_Click);

            deleteButton.Image = Resources.ImageResource._delete;
            deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            deleteButton.Name = "deleteButton";
            deleteButton.Size = new System.Drawing.Size(71, 22);
            deleteButton.Text = "Löschen";
            deleteButton.Enabled = false;
            deleteButton.Click += async (object s, EventArgs e) =>
            {
                await deleteButton_Click(s, e);
            };

            toolStrip.Items.AddRange(new ToolStripItem[] {
                newButton, editButton, deleteButton
            });

            toolStrip.Location = new System.Drawing.Point(3, 3);
            toolStrip.Name = "toolStrip";
            toolStrip.Size = new System.Drawing.Size(259, 25);
            toolStrip.TabIndex = 0;
            toolStrip.Text = "List";

            return toolStrip;
        }

        /// <summary>
        /// Fills the remark with the holiday name of the current employee and date when there is
        /// one. It only changes the text; saving happens when the box loses focus.
        /// </summary>
        private async void comment_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!CanEditDate(Date)) return;

            string holidayName = await _timeCaptureService.GetHolidayName(Employee.Id, Date);
            if (!string.IsNullOrEmpty(holidayName))
            {
                comment.Text = holidayName;
            }
        }

        private void workTimes_Resize(object sender, EventArgs e)
        {
            // Keeps one column about as wide as the list, so the multi-column list shows entries
            // in a single visible column.
            workTimes.ColumnWidth = workTimes.Width - 4;
        }

        private void workTimes_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The list is owner-drawn: a selected entry gets a light gray fill when the list is
            // disabled and a blue fill otherwise. Text is dark slate gray when disabled and uses
            // the item's fore color otherwise.
            e.DrawBackground();
            //muster: http://www.csharphelp.com/2007/02/c-listbox-with-multiple-colors-and-images/

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled)
                {
                    e.Graphics.FillRectangle(Brushes.LightGray, e.Bounds);
                }
                else
                {
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(88, 167, 210)))
                    {
                        e.Graphics.FillRectangle(brush, e.Bounds);
                    }
                }
            }

            if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled)
            {
                // Index is -1 when the list has no entries; then only background and focus
                // rectangle are drawn.
                if (e.Index >= 0)
                {
                    // GetItemText honors the DisplayMember chosen for duration or begin–end mode.
                    e.Graphics.DrawString(workTimes.GetItemText(workTimes.Items[e.Index]), e.Font, Brushes.DarkSlateGray, e.Bounds);
                }
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(e.ForeColor))
                {
                    if (e.Index >= 0)
                    {
                        e.Graphics.DrawString(workTimes.GetItemText(workTimes.Items[e.Index]), e.Font, brush, e.Bounds);
                    }
                }
            }

            e.DrawFocusRectangle();
        }

        private void workBegin_Leave(object sender, EventArgs e)
        {
            // Saves without awaiting; the Leave event returns at once and errors are shown by
            // SaveBeginEnd itself.
            SaveBeginEnd().ContinueWith((Task x) =>
            {
                //Event wird von Aufrufer (Focus-Verlassen) ausgelöst.
            });
        }

        private void workEnd_Leave(object sender, EventArgs e)
        {
            SaveBeginEnd().ContinueWith((Task x) =>
            {
                //Event wird von Aufrufer (Focus-Verlassen) ausgelöst.
            });
        }

        private void comment_Leave(object sender, EventArgs e)
        {
            // Same fire-and-forget save as for the time fields.
            SaveComment().ContinueWith((Task x) =>
            {
                //Event wird von Aufrufer (Focus-Verlassen) ausgelöst.
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and positions the child controls and wires their events. The list's
        /// DisplayMember and the date label text set here are replaced in InitializeAsync.
        /// </summary>
        private void InitializeComponent()
        {
            this.comment = new TextBox();
            this.commentLabel = new Label();
            this.dateLabel = new Label();
            this.employeeLabel = new Label();
            this.employee = new ComboBox();
            this.workTimes = new ListBox();
            this.statisticPanel = new Panel();
            this.monthCalendar = new MonthCalendar();
            this.longDate = new Label();
            this.workBeginLabel = new Label();
            this.workEndLabel = new Label();
            this.workBegin = new TimeControl();
            this.workEnd = new TimeControl();
            this.SuspendLayout();
            // 
            // comment
            // 
            this.comment.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.comment.Location = new Point(63, 199);
            this.comment.Name = "comment";
            this.comment.Size = new Size(321, 20);
            this.comment.TabIndex = 4;
            this.comment.Leave += new EventHandler(this.comment_Leave);
            this.comment.MouseDoubleClick += new MouseEventHandler(this.comment_MouseDoubleClick);
            // 
            // commentLabel
            // 
            this.commentLabel.AutoSize = true;
            this.commentLabel.Location = new Point(0, 202);
            this.commentLabel.Name = "commentLabel";
            this.commentLabel.Size = new Size(61, 13);
            this.commentLabel.TabIndex = 52;
            this.commentLabel.Text = "Bemerkung";
            // 
            // dateLabel
            // 
            this.dateLabel.AutoSize = true;
            this.dateLabel.Location = new Point(0, 3);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new Size(38, 13);
            this.dateLabel.TabIndex = 51;
            this.dateLabel.Text = "Datum";
            // 
            // employeeLabel
            // 
            this.employeeLabel.AutoSize = true;
            this.employeeLabel.Location = new Point(0, 175);
            this.employeeLabel.Name = "employeeLabel";
            this.employeeLabel.Size = new Size(56, 13);
            this.employeeLabel.TabIndex = 50;
            this.employeeLabel.Text = "Mitarbeiter";
            // 
            // employee
            // 
            this.employee.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.employee.DisplayMember = "Name";
            this.employee.DropDownStyle = ComboBoxStyle.DropDownList;
            this.employee.FormattingEnabled = true;
            this.employee.Location = new Point(63, 172);
            this.employee.MaxDropDownItems = 12;
            this.employee.Name = "employee";
            this.employee.Size = new Size(321, 21);
            this.employee.TabIndex = 3;
            this.employee.ValueMember = "Id";
            this.employee.SelectedValueChanged += new EventHandler(this.employee_SelectedValueChanged);
            // 
            // workTimes
            // 
            this.workTimes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.workTimes.ColumnWidth = 237;
            this.workTimes.DisplayMember = "DisplayString";
            this.workTimes.DrawMode = DrawMode.OwnerDrawFixed;
            this.workTimes.FormattingEnabled = true;
            this.workTimes.Location = new Point(3, 255);
            this.workTimes.MultiColumn = true;
            this.workTimes.Name = "workTimes";
            this.workTimes.Size = new Size(381, 147);
            this.workTimes.TabIndex = 5;
            this.workTimes.ValueMember = "Id";
            this.workTimes.DrawItem += new DrawItemEventHandler(this.workTimes_DrawItem);
            this.workTimes.SelectedIndexChanged += new EventHandler(this.workTimes_SelectedIndexChanged);
            this.workTimes.DoubleClick += new EventHandler(this.workTimes_DoubleClick);
            this.workTimes.Resize += new EventHandler(this.workTimes_Resize);
            // 
            // statisticPanel
            // 
            this.statisticPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.statisticPanel.Location = new Point(3, 406);
            this.statisticPanel.Name = "statisticPanel";
            this.statisticPanel.Size = new Size(387, 174);
            this.statisticPanel.TabIndex = 64;
            // 
            // monthCalendar
            // 
            this.monthCalendar.Location = new Point(63, 3);
            this.monthCalendar.Name = "monthCalendar";
            this.monthCalendar.TabIndex = 1;
            this.monthCalendar.DateSelected += new DateRangeEventHandler(this.monthCalendar_DateSelected);
            // 
            // longDate
            // 
            this.longDate.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.longDate.Location = new Point(6, 234);
            this.longDate.Name = "longDate";
            this.longDate.Size = new Size(365, 20);
            this.longDate.TabIndex = 65;
            this.longDate.Text = "Freitag, 7. Dezember 2018";
            // 
            // workBeginLabel
            // 
            this.workBeginLabel.AutoSize = true;
            this.workBeginLabel.Location = new Point(253, 41);
            this.workBeginLabel.Name = "workBeginLabel";
            this.workBeginLabel.Size = new Size(40, 13);
            this.workBeginLabel.TabIndex = 66;
            this.workBeginLabel.Text = "Beginn";
            // 
            // workEndLabel
            // 
            this.workEndLabel.AutoSize = true;
            this.workEndLabel.Location = new Point(253, 86);
            this.workEndLabel.Name = "workEndLabel";
            this.workEndLabel.Size = new Size(32, 13);
            this.workEndLabel.TabIndex = 67;
            this.workEndLabel.Text = "Ende";
            // 
            // workBegin
            // 
            this.workBegin.InsertCurrentTimeByDblClick = true;
            this.workBegin.Location = new Point(253, 57);
            this.workBegin.Name = "workBegin";
            this.workBegin.RoundMinutes = 0;
            this.workBegin.Size = new Size(50, 20);
            this.workBegin.TabIndex = 2;
            this.workBegin.Value = null;
            this.workBegin.Leave += new EventHandler(this.workBegin_Leave);
            // 
            // workEnd
            // 
            this.workEnd.InsertCurrentTimeByDblClick = true;
            this.workEnd.Location = new Point(253, 102);
            this.workEnd.Name = "workEnd";
            this.workEnd.RoundMinutes = 0;
            this.workEnd.Size = new Size(50, 20);
            this.workEnd.TabIndex = 3;
            this.workEnd.Value = null;
            this.workEnd.Leave += new EventHandler(this.workEnd_Leave);
            // 
            // TimeCaptureListView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.workEnd);
            this.Controls.Add(this.workBegin);
            this.Controls.Add(this.workEndLabel);
            this.Controls.Add(this.workBeginLabel);
            this.Controls.Add(this.longDate);
            this.Controls.Add(this.monthCalendar);
            this.Controls.Add(this.statisticPanel);
            this.Controls.Add(this.comment);
            this.Controls.Add(this.commentLabel);
            this.Controls.Add(this.dateLabel);
            this.Controls.Add(this.employeeLabel);
            this.Controls.Add(this.employee);
            this.Controls.Add(this.workTimes);
            this.Name = "TimeCaptureListView";
            this.Padding = new Padding(3);
            this.Size = new Size(390, 580);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    public static class ObjectCollectionExtensions
    {
        /// <summary>
        /// Returns the first item for which match is true, or default(T) if none matches. The
        /// foreach casts each item to T, so an item of another type throws InvalidCastException.
        /// </summary>
        public static T Find<T>(this ComboBox.ObjectCollection items, Predicate<T> match)
        {
            foreach (T item in items)
            {
                if (match(item))
                {
                    return item;
                }
            }
            return default(T);
        }
    }
}
