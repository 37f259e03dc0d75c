/*
 * Exposes the controller's bindable state to a view as flags, numeric inputs, lists and combo box
 * selections. Each setter writes a backing field and then calls RaisePropertyChangedEvent with the
 * property's own name, so bound controls refresh. Numeric inputs are stored as doubles or ints but
 * exposed as strings. They are parsed on write and formatted on read, both using the current
 * culture. The list properties only hand out their backing collections and raise no notification
 * of their own.
 */
using RoboTools.Model;
using System;
using System.Collections.Generic;
using System.Windows;

namespace RoboTools.ViewModel
{
    public partial class Controller : ObservableObject
    {
        /// <summary>
        /// Checking one radio button re-raises all three direction flags, because bDirX, bDirY and
        /// bDirZ are all derived from the single direction value and the other buttons must refresh
        /// to unchecked.
        /// </summary>
        public bool bDirZ
        {
            get { return _Direction == direction.Z; }
            set
            {
                // A false value is ignored, so unchecking this button never changes the direction; the
                // direction only moves when another button is checked.
                if (value)
                {
                    _Direction = direction.Z;
                    RaisePropertyChangedEvent(nameof(bDirX));
                    RaisePropertyChangedEvent(nameof(bDirY));
                    RaisePropertyChangedEvent(nameof(bDirZ));
                }
            }
        }
        /// <summary>
        /// Like the other plain flags below, this setter stores the value and notifies every time,
        /// even when the new value equals the old one.
        /// </summary>
        public bool bGrzybek
        {
            get { return _BGrzybek; }
            set
            {
                _BGrzybek = value;
                RaisePropertyChangedEvent(nameof(bGrzybek));
            }
        }
        public bool bColumn
        {
            get { return _BColumn; }
            set
            {
                _BColumn = value;
                RaisePropertyChangedEvent(nameof(bColumn));
            }
        }
        public bool bSMirror
        {
            get { return _BSMirror; }
            set
            {
                _BSMirror = value;
                RaisePropertyChangedEvent(nameof(bSMirror));
            }
        }
        public bool bCreateBar
        {
            get { return _BCreateBar; }
            set
            {
                _BCreateBar = value;
                RaisePropertyChangedEvent(nameof(bCreateBar));
            }
        }
        public bool bWDensity
        {
            get { return _BWDensity; }
            set
            {
                _BWDensity = value;
                RaisePropertyChangedEvent(nameof(bWDensity));
            }
        }
        public bool bWNewLoadCaseName
        {
            get { return _BWNewLoadCaseName; }
            set
            {
                _BWNewLoadCaseName = value;
                RaisePropertyChangedEvent(nameof(bWNewLoadCaseName));
            }
        }
        public bool bCopyAllLoads
        {
            get { return _BCopyAllLoads; }
            set
            {
                _BCopyAllLoads = value;
                RaisePropertyChangedEvent(nameof(bCopyAllLoads));
            }
        }
        /// <summary>
        /// No range check is made here, so zero or negative tolerances are stored and notified as
        /// given.
        /// </summary>
        public double Tolerance
        {
            get { return _Tolerance; }
            set
            {
                _Tolerance = value;

                RaisePropertyChangedEvent(nameof(Tolerance));
            }
        }
        /// <summary>
        /// The getter formats the stored double, so reading back returns the parsed number rather
        /// than the typed text; for example, "5.0" comes back as "5".
        /// </summary>
        public string sGrzw
        {
            get { return string.Format("{0}", _SGrzw); }
            set
            {
                // When the text does not parse, TryParse writes 0 to the field, so typing "abc" or
                // clearing the box replaces the previous value with 0. The notification still
                // fires, and the view then shows "0". The other string-backed numbers below behave
                // the same way.
                double.TryParse(value, out _SGrzw);
                RaisePropertyChangedEvent(nameof(sGrzw));
            }
        }
        public string sGrzh
        {
            get { return string.Format("{0}", _SGrzh); }
            set
            {
                double.TryParse(value, out _SGrzh);
                RaisePropertyChangedEvent(nameof(sGrzh));
            }
        }
        public string sColw
        {
            get { return string.Format("{0}", _SColw); }
            set
            {
                double.TryParse(value, out _SColw);
                RaisePropertyChangedEvent(nameof(sColw));
            }
        }
        public string sColh
        {
            get { return string.Format("{0}", _SColh); }
            set
            {
                double.TryParse(value, out _SColh);
                RaisePropertyChangedEvent(nameof(sColh));
            }
        }
        public string sH
        {
            get { return string.Format("{0}", _SH); }
            set
            {
                double.TryParse(value, out _SH);
                RaisePropertyChangedEvent(nameof(sH));
            }
        }
        public string shs
        {
            get { return string.Format("{0}", _Shs); }
            set
            {
                double.TryParse(value, out _Shs);
                RaisePropertyChangedEvent(nameof(shs));
            }
        }
        public string sS
        {
            get { return string.Format("{0}", _SS); }
            set
            {
                double.TryParse(value, out _SS);
                RaisePropertyChangedEvent(nameof(sS));
            }
        }
        public string sDs
        {
            get { return string.Format("{0}", _SDs); }
            set
            {
                double.TryParse(value, out _SDs);
                RaisePropertyChangedEvent(nameof(sDs));
            }
        }
        /// <summary>
        /// Factor1d must be a field, because it is passed as an out argument. Reading it uses
        /// ToString, which gives the same current-culture text that string.Format gives for the
        /// other numeric properties.
        /// </summary>
        public string Factor
        {
            get
            {
                return Factor1d.ToString();
            }
            set
            {
                // A failed parse sets Factor1d to 0, so an empty or malformed factor becomes 0
                // instead of keeping the last value.
                double.TryParse(value, out Factor1d);
                RaisePropertyChangedEvent(nameof(Factor));
            }
        }
        /// <summary>
        /// Unlike the numeric inputs, this value is stored as raw text without parsing, so any
        /// string passes through unchanged, including null or empty.
        /// </summary>
        public string CorrectionPrecision
        {
            get { return _CorrectionPrecision; }
            set
            {
                _CorrectionPrecision = value;
                RaisePropertyChangedEvent(nameof(CorrectionPrecision));
            }
        }

        public string InfoNote
        {
            get { return _InfoNote; }
            set
            {
                _InfoNote = value;
                RaisePropertyChangedEvent(nameof(InfoNote));
            }
        }

        /// <summary>
        /// These read-only properties return the backing collections themselves rather than copies.
        /// </summary>
        public IEnumerable<string> Thickness => _Thickness;

        public IEnumerable<LoadCase> Loads
        {
            get { return _Loads; }
        }

        public IEnumerable<LoadCase> SimpleLoads
        {
            get { return _SimpleLoads; }
        }

        public IEnumerable<string> AxeGrids { get { return _AxeGrids; } }

        public IEnumerable<string> AxesX { get { return _AxesX; } }

        public IEnumerable<string> AxesY { get { return _AxesY; } }

        public IEnumerable<string> AxesZ { get { return _AxesZ; } }

        /// <summary>
        /// The setter only records the selected text and does not update SelectedLoadsIndex, so the
        /// two values can disagree.
        /// </summary>
        public string SelectedLoadsComboItem
        {
            get { return SelectedLoadsComboBoxItem; }
            set
            {
                SelectedLoadsComboBoxItem = value;
                RaisePropertyChangedEvent(nameof(SelectedLoadsComboItem));
            }
        }

        public string SelectedLoadsIndex
        {
            get { return SelectedLoadsComboBoxIndex.ToString(); }
            set
            {
                // Text that is not an integer sets the index to 0 instead of keeping the previous
                // value; for example, "2" stores 2 and "x" stores 0.
                int.TryParse(value, out SelectedLoadsComboBoxIndex);
                RaisePropertyChangedEvent(nameof(SelectedLoadsIndex));
            }
        }

        public string SelectedSimpleLoadsComboItem
        {
            get { return SelectedSimpleLoadsComboBoxItem; }
            set
            {
                SelectedSimpleLoadsComboBoxItem = value;
                RaisePropertyChangedEvent(nameof(SelectedSimpleLoadsComboItem));
            }
        }

        /// <summary>
        /// This is the same string-to-int wrapper as SelectedLoadsIndex, applied to the simple
        /// loads index, and it also resets to 0 on bad input.
        /// </summary>
        public string SelectedSimpleLoadsIndex
        {
            get { return SelectedSimpleLoadsComboBoxIndex.ToString(); }
            set
            {
                int.TryParse(value, out SelectedSimpleLoadsComboBoxIndex);
                RaisePropertyChangedEvent(nameof(SelectedSimpleLoadsIndex));
            }
        }

        /// <summary>
        /// Stores current,selected active grain, and supplies it to the program.
        /// </summary>
        public string SelectedSectionGComboItem
        {
            get { return _CurrentActiveGrain; }
            set
            {
                // string.Equals compares ordinally and treats two nulls as equal. Re-selecting the
                // same item raises no notification, but a value that differs only in letter case
                // counts as a change.
                if (!string.Equals(_CurrentActiveGrain, value))
                {
                    _CurrentActiveGrain = value;
                    RaisePropertyChangedEvent(nameof(SelectedSectionGComboItem));
                }
            }
        }

        public string SelectedSectionSComboItem
        {
            get
            {
                return _CurrentColumn;
            }
            set
            {
                // This uses the same change guard as the grain selection: only a different column
                // string, compared case-sensitively, is stored and notified.
                if (!string.Equals(_CurrentColumn, value))
                {
                    _CurrentColumn = value;
                    RaisePropertyChangedEvent(nameof(SelectedSectionSComboItem));
                }
            }
        }
    }
}
