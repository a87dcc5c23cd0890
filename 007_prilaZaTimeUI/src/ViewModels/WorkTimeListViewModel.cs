/*
 * View model for a list of work times that subscribes to data-source changes on the event hub and
 * exposes a delete command. The command is created on the first access of DeleteCommand and then
 * reused. Its can-execute check requires a selected item and no edit in progress.
 */
using prilaZa.Time.Common.EventAggregator;
using prilaZa.Time.Common.RM;
using prilaZa.Time.UI.Commands;
using prilaZa.Time.UI.Events;
using System;
using System.Collections.Generic;

namespace prilaZa.Time.UI.ViewModels
{
    public class WorkTimeListViewModel
    {
        private readonly IEventHub _eventHub;
        private List<WorkTimeRM> _workTimes;
        private RelayCommand _deleteCommand;
        private bool _isEditing;

        public WorkTimeListViewModel(IEventHub eventHub)
        {
            _eventHub = eventHub;
            _eventHub.Subscribe<DataSourceChanged>(this, OnDataSourceChanged);
        }

        private void OnDataSourceChanged(DataSourceChanged e)
        {
        }

        public RelayCommand DeleteCommand { get { return _deleteCommand ?? (_deleteCommand = new RelayCommand(x => DeleteItems(), x => CanDeleteItems())); } }

        private void DeleteItems()
        {
        }

        private bool CanDeleteItems()
        {
            return (SelectedItem != null) && (!_isEditing);
        }

        private object SelectedItem { get; set; }
    }
}
