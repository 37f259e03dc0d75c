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
        /// <summary>
        /// The section choice is only stored and announced. It does not move the model or recompute
        /// the coordinate.
        /// </summary>
        public string SelectedSectionCComboItem
        {
            get => BLOCGBFOMHGPCJJABDKBGBJEPDGJEKLDKBKC;
            set
            {
                // An unchanged value returns early, so re-selecting the same item neither
                // renotifies nor reruns the handler.
                if (BLOCGBFOMHGPCJJABDKBGBJEPDGJEKLDKBKC == value)
                    return;
                BLOCGBFOMHGPCJJABDKBGBJEPDGJEKLDKBKC = value;
                // Every setter in this class announces the shared name SelectedItemCombo, not its
                // own property name.
                RaisePropertyChangedEvent("SelectedItemCombo");
            }
        }

        public string SelectedAxeGridComboItem
        {
            get => IAENMBBFMHKLGPHKNKODNFAGLPNHCGBNIPLP;
            set
            {
                if (IAENMBBFMHKLGPHKNKODNFAGLPNHCGBNIPLP == value)
                    return;
                IAENMBBFMHKLGPHKNKODNFAGLPNHCGBNIPLP = value;
                // The handler runs before the notification, so listeners see state already updated
                // by OnAxeGridChanged.
                OnAxeGridChanged();
                RaisePropertyChangedEvent("SelectedItemCombo");
            }
        }

        public string SelectedAxeGridIndex
        {
            get => ILPKNEMOFMPIBAGLEEHBOGGKIALOBAFBGJMN.ToString();
            set
            {
                // If parsing fails, TryParse writes 0 into the field. For example, "abc" or an
                // empty box becomes index 0, not the previous value.
                int.TryParse(value, out ILPKNEMOFMPIBAGLEEHBOGGKIALOBAFBGJMN);
                RaisePropertyChangedEvent("SelectedItemCombo");
            }
        }

        public string SelectedAxeXIndex
        {
            get => IGNPGBECEMMIMFDEKOOEPHFDDKNPAFAPHMBE.ToString();
            set
            {
                // Changing an index alone does not recompute NewAxe. The X/Y/Z combos or the tab
                // switch must be changed for the new index to take effect.
                int.TryParse(value, out IGNPGBECEMMIMFDEKOOEPHFDDKNPAFAPHMBE);
                RaisePropertyChangedEvent("SelectedItemCombo");
            }
        }

        public string SelectedAxeYIndex
        {
            get => KBKHKCLNBBHJGGKIDPFAFBECKNCCAFIGENCH.ToString();
            set
            {
                int.TryParse(value, out KBKHKCLNBBHJGGKIDPFAFBECKNCCAFIGENCH);
                RaisePropertyChangedEvent("SelectedItemCombo");
            }
        }

        public string SelectedAxeZIndex
        {
            get => FJDPGNDAKPNEMEFBPMLFPIILINMGFDLHBOHC.ToString();
            set
            {
                int.TryParse(value, out FJDPGNDAKPNEMEFBPMLFPIILINMGFDLHBOHC);
                RaisePropertyChangedEvent("SelectedItemCombo");
            }
        }

        public string VMSelectedTabIndex
        {
            get => MFAGKFALOJJCAJCIALLIIFLPFHIPPKHDNENM.ToString();
            set
            {
                // The tab index is stored before the validity check, so it keeps the new value
                // even when the warning below stops the update.
                int.TryParse(value, out MFAGKFALOJJCAJCIALLIIFLPFHIPPKHDNENM);

                // With a selection that is present but not valid, the direction, index and NewAxe
                // are left as they were. With no selection at all, the code goes on.
                if (PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.HasSelection() && !PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.IsSelectionValid)
                {
                    MessageBox.Show("Невозможно построить построение по задачам/имени задачи из другого справочника", "Hint", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // Tabs 0, 1 and 2 map to X, Y and Z, each with its own stored index. Any other
                // value, including the 0 from a failed parse, falls back to X.
                switch (MFAGKFALOJJCAJCIALLIIFLPFHIPPKHDNENM)
                {
                    case 0:
                        PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.DDGLMNDJHINBLCIKIKOBMJBANIPDLBCKMBCH = direction.X;
                        PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.KICOAAFAGDIPFKHICEKDCBNHLFFGBFJCJMCB = IGNPGBECEMMIMFDEKOOEPHFDDKNPAFAPHMBE;
                        break;
                    case 1: PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.DDGLMNDJHINBLCIKIKOBMJBANIPDLBCKMBCH = direction.Y;
                        PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.KICOAAFAGDIPFKHICEKDCBNHLFFGBFJCJMCB = KBKHKCLNBBHJGGKIDPFAFBECKNCCAFIGENCH;
                        break;
                    case 2: PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.DDGLMNDJHINBLCIKIKOBMJBANIPDLBCKMBCH = direction.Z;
                        PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.KICOAAFAGDIPFKHICEKDCBNHLFFGBFJCJMCB = FJDPGNDAKPNEMEFBPMLFPIILINMGFDLHBOHC;
                        break;
                    default: PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.DDGLMNDJHINBLCIKIKOBMJBANIPDLBCKMBCH = direction.X;
                        PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.KICOAAFAGDIPFKHICEKDCBNHLFFGBFJCJMCB = IGNPGBECEMMIMFDEKOOEPHFDDKNPAFAPHMBE;
                        break;
                }

                // The direction and index must be set before GetAxisPosition, because the coordinate
                // is read for the current direction and index.
                GLBLEPBDPANFGCECEJIONKEOHFKMAIENMPBI = PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetAxisPosition();
                double c = PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetAxisPosition();
                // F2 keeps two decimals using the current culture, so 12.345 is shown as "12.35"
                // or "12,35" depending on the decimal separator.
                NewAxe = c.ToString("F2");
                RaisePropertyChangedEvent("SelectedItemCombo");
            }
        }

        public string SelectedAxeXComboItem
        {
            get => IDFFODJPGNOLMMGJBKJOIADEFBFAJGOECLBE;
            set
            {
                if (IDFFODJPGNOLMMGJBKJOIADEFBFAJGOECLBE == value)
                    return;
                IDFFODJPGNOLMMGJBKJOIADEFBFAJGOECLBE = value;
                // The change is announced before the validity check, so the combo keeps its new
                // text even when the warning stops the recompute.
                RaisePropertyChangedEvent("SelectedItemCombo");

                if (PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.HasSelection() && !PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.IsSelectionValid)
                {
                    MessageBox.Show("Невозможно построить построение по задачам/имени задачи из другого справочника", "Hint", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // Selecting an X item always switches the model to X with the stored X index,
                // whatever tab is active.
                PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.DDGLMNDJHINBLCIKIKOBMJBANIPDLBCKMBCH = direction.X;
                PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.KICOAAFAGDIPFKHICEKDCBNHLFFGBFJCJMCB = IGNPGBECEMMIMFDEKOOEPHFDDKNPAFAPHMBE;
                GLBLEPBDPANFGCECEJIONKEOHFKMAIENMPBI = PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetAxisPosition();

                double b = PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetAxisPosition();
                NewAxe = b.ToString("F2");
            }
        }

        public string SelectedAxeYComboItem
        {
            get => CCPNJHPGDHHKDJPNCGFCFIEAIOHKFHBPBKCH;

            set
            {
                if (CCPNJHPGDHHKDJPNCGFCFIEAIOHKFHBPBKCH == value)
                    return;
                CCPNJHPGDHHKDJPNCGFCFIEAIOHKFHBPBKCH = value;
                RaisePropertyChangedEvent("SelectedItemCombo");

                if (PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.HasSelection() && !PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.IsSelectionValid)
                {
                    MessageBox.Show("Невозможно построить построение по задачам/имени задачи из другого справочника", "Hint", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // Same sequence as the X combo, using Y and the stored Y index.
                PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.DDGLMNDJHINBLCIKIKOBMJBANIPDLBCKMBCH = direction.Y;
                PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.KICOAAFAGDIPFKHICEKDCBNHLFFGBFJCJMCB = KBKHKCLNBBHJGGKIDPFAFBECKNCCAFIGENCH;
                GLBLEPBDPANFGCECEJIONKEOHFKMAIENMPBI = PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetAxisPosition();

                double a = PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetAxisPosition();
                NewAxe = a.ToString("F2");
            }
        }

        public string SelectedAxeZComboItem
        {
            get => CAAHPNLEGCIFCDDLBMFIPFPPLMCPCFHKEJHC;

            set
            {
                if (CAAHPNLEGCIFCDDLBMFIPFPPLMCPCFHKEJHC == value)
                    return;
                CAAHPNLEGCIFCDDLBMFIPFPPLMCPCFHKEJHC = value;
                RaisePropertyChangedEvent("SelectedItemCombo");

                if (PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.HasSelection() && !PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.IsSelectionValid)
                {
                    MessageBox.Show("Невозможно построить построение по задачам/имени задачи из другого справочника", "Hint", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // Same sequence as the X combo, using Z and the stored Z index.
                PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.DDGLMNDJHINBLCIKIKOBMJBANIPDLBCKMBCH = direction.Z;
                PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.KICOAAFAGDIPFKHICEKDCBNHLFFGBFJCJMCB = FJDPGNDAKPNEMEFBPMLFPIILINMGFDLHBOHC;
                GLBLEPBDPANFGCECEJIONKEOHFKMAIENMPBI = PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetAxisPosition();

                double a = PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetAxisPosition();
                NewAxe = a.ToString("F2");
            }
        }



        /// <summary>
        /// Each read of a command property builds a new DelegateCommand around the matching
        /// handler.
        /// </summary>
        public ICommand CreateCommand { get { return new DelegateCommand(OnNPCAxachLeftTopCEC); } } // кнопка создать вылавливаем метод как NPCAxachLeftTopCEC - привязка в биндинге

        public ICommand CorrectCommand { get { return new DelegateCommand(OnGetGridTextComboCEC); } }// кнопка корректировка вылавливаем метод как GetGridTextComboCEC - привязка в биндинге

        public ICommand ConstructionCommand { get { return new DelegateCommand(OnUniversalCEC); } } // кнопка создание пересечений вылавливаем метод как UniversalCEC - привязка в биндинге

        public ICommand LoadsCommand { get { return new DelegateCommand(OnGetApplyParsKATTAMECEC); } } // кнопка создания нагрузок КАТтAME вылавливаем метод как GetApplyParsKATTAMECEC - привязка в биндинге
        public ICommand EnglishCommand { get { return new DelegateCommand(OnENG_BACheckCEC); } }// кнопка английский ENG_BACheckCEC - привязка в биндинге

        public ICommand PolishCommand { get { return new DelegateCommand(OnPOL_TableFonArmCEC); } }// кнопка польский  POL_TableFonArmCEC - привязка в биндинге
    }
}
