/*
 * Holds the window-bound properties for the section, grid and axis combo boxes and tab, plus the
 * button commands, as part of the Controller. The setters store the new value and raise a change
 * notification named "SelectedItemCombo" rather than the property's own name. The tab and
 * axis-combo setters also push a direction and the stored axis index into robotLink, then read the
 * coordinate back into oldAxisPosition and the two-decimal NewAxe text. The index properties only
 * store numbers, which take effect on robotLink when the tab or a combo setter next runs.
 */
using System.Windows;
using System.Windows.Input;
using RoboTools.Model;

namespace RoboTools.ViewModel
{
    /// <summary>
    /// Контроллер - его Биндингует окно.
    /// </summary>
    public partial class Controller : ObservableObject
    {
        public string SelectedSectionCComboItem
        {
            get => _SelectedSectionCComboItem;
            set
            {
                // Equal values return early, so re-selecting the same item raises no notification.
                if (_SelectedSectionCComboItem == value)
                    return;
                _SelectedSectionCComboItem = value;
                RaisePropertyChangedEvent("SelectedItemCombo");
            }
        }

        public string SelectedAxeGridComboItem
        {
            get => _SelectedAxeGridComboItem;
            set
            {
                if (_SelectedAxeGridComboItem == value)
                    return;
                _SelectedAxeGridComboItem = value;
                // OnAxeGridChanged runs before the notification, so bound listeners see the state
                // it leaves behind.
                OnAxeGridChanged();
                RaisePropertyChangedEvent("SelectedItemCombo");
            }
        }

        public string SelectedAxeGridIndex
        {
            // The index is kept as an int and shown as text, so the binding round-trips through
            // parsing.
            get => _SelectedAxeGridIndex.ToString();
            set
            {
                // TryParse writes 0 on failure, so an entry such as "abc" sets the grid index to 0
                // rather than keeping the old value.
                int.TryParse(value, out _SelectedAxeGridIndex);
                RaisePropertyChangedEvent("SelectedItemCombo");
            }
        }

        public string SelectedAxeXIndex
        {
            get => _SelectedAxeXIndex.ToString();
            set
            {
                // Same parsing as the grid index; storing the X index alone does not move
                // robotLink until the tab or X combo setter reads it.
                int.TryParse(value, out _SelectedAxeXIndex);
                RaisePropertyChangedEvent("SelectedItemCombo");
            }
        }

        public string SelectedAxeYIndex
        {
            get => _SelectedAxeYIndex.ToString();
            set
            {
                int.TryParse(value, out _SelectedAxeYIndex);
                RaisePropertyChangedEvent("SelectedItemCombo");
            }
        }

        public string SelectedAxeZIndex
        {
            get => _SelectedAxeZIndex.ToString();
            set
            {
                int.TryParse(value, out _SelectedAxeZIndex);
                RaisePropertyChangedEvent("SelectedItemCombo");
            }
        }

        public string VMSelectedTabIndex
        {
            get => _VMSelectedTabIndex.ToString();
            set
            {
                // The tab index is stored before the selection check, so it stays changed even
                // when the check below returns early.
                int.TryParse(value, out _VMSelectedTabIndex);

                // With a selection that is not valid, a message is shown and the method returns
                // before robotLink is touched or any notification is raised.
                if (robotLink.HasSelection() && !robotLink.IsSelectionValid)
                {
                    MessageBox.Show("Невозможно построить построение по задачам/имени задачи из другого справочника", "Hint", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // Tabs 0, 1 and 2 choose X, Y and Z with their own stored index; any other value,
                // such as 5, falls back to X.
                switch (_VMSelectedTabIndex)
                {
                    case 0:
                        robotLink.Direction = direction.X;
                        robotLink.AxisIndex = _SelectedAxeXIndex;
                        break;
                    case 1: robotLink.Direction = direction.Y;
                        robotLink.AxisIndex = _SelectedAxeYIndex;
                        break;
                    case 2: robotLink.Direction = direction.Z;
                        robotLink.AxisIndex = _SelectedAxeZIndex;
                        break;
                    default: robotLink.Direction = direction.X;
                        robotLink.AxisIndex = _SelectedAxeXIndex;
                        break;
                }

                // The direction and index must be set before GetAxisPosition, because the coordinate
                // is read for the current direction and index.
                oldAxisPosition = robotLink.GetAxisPosition();
                // The position is formatted with two decimals, so 3.14159 becomes "3.14" in the
                // current culture's format.
                NewAxe = robotLink.GetAxisPosition().ToString("F2");
                RaisePropertyChangedEvent("SelectedItemCombo");
            }
        }

        public string SelectedAxeXComboItem
        {
            get => _SelectedAxeXComboItem;
            set
            {
                if (_SelectedAxeXComboItem == value)
                    return;
                _SelectedAxeXComboItem = value;
                // Unlike the tab setter, the notification is raised before the selection check, so
                // the window is told of the change even when robotLink is not updated.
                RaisePropertyChangedEvent("SelectedItemCombo");

                if (robotLink.HasSelection() && !robotLink.IsSelectionValid)
                {
                    MessageBox.Show("Невозможно построить построение по задачам/имени задачи из другого справочника", "Hint", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // The X combo always sets direction X with the X index, whatever tab is active.
                robotLink.Direction = direction.X;
                robotLink.AxisIndex = _SelectedAxeXIndex;
                oldAxisPosition = robotLink.GetAxisPosition();
                NewAxe = robotLink.GetAxisPosition().ToString("F2");
            }
        }

        public string SelectedAxeYComboItem
        {
            get => _SelectedAxeYComboItem;

            set
            {
                if (_SelectedAxeYComboItem == value)
                    return;
                _SelectedAxeYComboItem = value;
                RaisePropertyChangedEvent("SelectedItemCombo");

                if (robotLink.HasSelection() && !robotLink.IsSelectionValid)
                {
                    MessageBox.Show("Невозможно построить построение по задачам/имени задачи из другого справочника", "Hint", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // Same sequence as the X combo, using direction Y and the Y index.
                robotLink.Direction = direction.Y;
                robotLink.AxisIndex = _SelectedAxeYIndex;
                oldAxisPosition = robotLink.GetAxisPosition();
                NewAxe = robotLink.GetAxisPosition().ToString("F2");
            }
        }

        public string SelectedAxeZComboItem
        {
            get => _SelectedAxeZComboItem;

            set
            {
                if (_SelectedAxeZComboItem == value)
                    return;
                _SelectedAxeZComboItem = value;
                RaisePropertyChangedEvent("SelectedItemCombo");

                if (robotLink.HasSelection() && !robotLink.IsSelectionValid)
                {
                    MessageBox.Show("Невозможно построить построение по задачам/имени задачи из другого справочника", "Hint", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // Same sequence as the X combo, using direction Z and the Z index.
                robotLink.Direction = direction.Z;
                robotLink.AxisIndex = _SelectedAxeZIndex;
                oldAxisPosition = robotLink.GetAxisPosition();
                NewAxe = robotLink.GetAxisPosition().ToString("F2");
            }
        }



        /// <summary>
        /// Each read of a command property builds a new DelegateCommand wrapping the handler, so
        /// the binding receives a fresh instance every time it asks.
        /// </summary>
        public ICommand CreateCommand { get { return new DelegateCommand(OnCreate); } } // кнопка создать вылавливаем метод как OnCreate - привязка в биндинге

        public ICommand CorrectCommand { get { return new DelegateCommand(OnCorrect); } }// кнопка корректировка вылавливаем метод как OnCorrect - привязка в биндинге

        public ICommand ConstructionCommand { get { return new DelegateCommand(OnConstruction); } } // кнопка создание пересечений вылавливаем метод как OnConstruction - привязка в биндинге

        public ICommand LoadsCommand { get { return new DelegateCommand(OnLoads); } } // кнопка создания нагрузок КАТтAME вылавливаем метод как OnLoads - привязка в биндинге
        public ICommand EnglishCommand { get { return new DelegateCommand(OnEnglish); } }// кнопка английский OnEnglish - привязка в биндинге

        public ICommand PolishCommand { get { return new DelegateCommand(OnPolish); } }// кнопка польский  OnPolish - привязка в биндинге
    }
}
